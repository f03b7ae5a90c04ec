/*
 * Same pair as IEnableRobotInfraredMessageNotifyCommand, plus a trailing byte targetId that ranges
 * from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableRobotInfraredMessageNotifyTargetCommand
    {
        void EnableRobotInfraredMessageNotify(bool isEnabled, byte targetId);
        Task EnableRobotInfraredMessageNotifyAsync(bool isEnabled, byte targetId);
    }
}
