/*
 * Broadcasting stop addressed by a targetId byte, with matching void and Task-returning methods.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopRobotToRobotInfraredBroadcastingTargetCommand
    {
        void StopRobotToRobotInfraredBroadcasting(byte targetId);
        Task StopRobotToRobotInfraredBroadcastingAsync(byte targetId);
    }
}
