/*
 * Blocking and Task-returning forms of one call, each taking a single isEnabled flag and returning
 * no value directly.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableRobotInfraredMessageNotifyCommand
    {
        void EnableRobotInfraredMessageNotify(bool isEnabled);
        Task EnableRobotInfraredMessageNotifyAsync(bool isEnabled);
    }
}
