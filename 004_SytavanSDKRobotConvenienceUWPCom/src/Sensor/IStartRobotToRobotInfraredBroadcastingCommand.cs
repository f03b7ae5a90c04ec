/*
 * Broadcasting start that takes a farCode byte, then a nearCode byte, in void and Task forms. Both
 * codes are bytes, so swapping them still compiles.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStartRobotToRobotInfraredBroadcastingCommand
    {
        void StartRobotToRobotInfraredBroadcasting(byte farCode, byte nearCode);
        Task StartRobotToRobotInfraredBroadcastingAsync(byte farCode, byte nearCode);
    }
}
