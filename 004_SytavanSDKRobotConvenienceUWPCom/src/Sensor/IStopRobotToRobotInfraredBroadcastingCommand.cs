/*
 * Robot-to-robot infrared broadcasting stop with no arguments, in void and awaitable Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopRobotToRobotInfraredBroadcastingCommand
    {
        void StopRobotToRobotInfraredBroadcasting();
        Task StopRobotToRobotInfraredBroadcastingAsync();
    }
}
