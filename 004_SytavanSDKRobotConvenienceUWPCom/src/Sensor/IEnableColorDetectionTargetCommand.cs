/*
 * Same pair as IEnableColorDetectionCommand, plus a trailing byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableColorDetectionTargetCommand
    {
        void EnableColorDetection(bool isEnabled, byte targetId);
        Task EnableColorDetectionAsync(bool isEnabled, byte targetId);
    }
}
