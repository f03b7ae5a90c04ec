/*
 * Robot-to-robot infrared following stop with no arguments, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopRobotToRobotInfraredFollowingCommand
    {
        void StopRobotToRobotInfraredFollowing();
        Task StopRobotToRobotInfraredFollowingAsync();
    }
}
