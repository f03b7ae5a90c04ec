/*
 * Same pair as IEnableAccelerometerActivityNotifyCommand, plus a trailing byte targetId from 0 to
 * 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableAccelerometerActivityNotifyTargetCommand
    {
        void EnableAccelerometerActivityNotify(bool isEnabled, byte targetId);
        Task EnableAccelerometerActivityNotifyAsync(bool isEnabled, byte targetId);
    }
}
