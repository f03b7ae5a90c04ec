/*
 * Same pair as IEnableGyroActivityNotifyCommand, plus a trailing byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableGyroActivityNotifyTargetCommand
    {
        void EnableGyroActivityNotify(bool isEnabled, byte targetId);
        Task EnableGyroActivityNotifyAsync(bool isEnabled, byte targetId);
    }
}
