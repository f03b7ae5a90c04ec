/*
 * Following stop addressed by a targetId byte, with matching void and Task-returning methods.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopRobotToRobotInfraredFollowingTargetCommand
    {
        void StopRobotToRobotInfraredFollowing(byte targetId);
        Task StopRobotToRobotInfraredFollowingAsync(byte targetId);
    }
}
