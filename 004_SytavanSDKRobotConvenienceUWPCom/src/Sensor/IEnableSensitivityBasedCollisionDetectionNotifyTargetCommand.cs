/*
 * Same pair as IEnableSensitivityBasedCollisionDetectionNotifyCommand, plus a trailing byte
 * targetId that ranges from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableSensitivityBasedCollisionDetectionNotifyTargetCommand
    {
        void EnableSensitivityBasedCollisionDetectionNotify(bool isEnabled, byte targetId);
        Task EnableSensitivityBasedCollisionDetectionNotifyAsync(bool isEnabled, byte targetId);
    }
}
