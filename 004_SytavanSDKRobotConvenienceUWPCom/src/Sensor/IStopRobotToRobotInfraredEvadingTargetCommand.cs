/*
 * Evading stop addressed by a targetId byte, with matching void and Task-returning methods.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopRobotToRobotInfraredEvadingTargetCommand
    {
        void StopRobotToRobotInfraredEvading(byte targetId);
        Task StopRobotToRobotInfraredEvadingAsync(byte targetId);
    }
}
