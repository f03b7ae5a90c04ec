/*
 * Same pair as IEnableGyroMaxNotifyCommand, plus a trailing byte targetId (0–255).
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableGyroMaxNotifyTargetCommand
    {
        void EnableGyroMaxNotify(bool isEnabled, byte targetId);
        Task EnableGyroMaxNotifyAsync(bool isEnabled, byte targetId);
    }
}
