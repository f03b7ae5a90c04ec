/*
 * Same pair as IEnableCollisionDetectedNotifyCommand, plus a trailing byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableCollisionDetectedNotifyTargetCommand
    {
        void EnableCollisionDetectedNotify(bool isEnabled, byte targetId);
        Task EnableCollisionDetectedNotifyAsync(bool isEnabled, byte targetId);
    }
}
