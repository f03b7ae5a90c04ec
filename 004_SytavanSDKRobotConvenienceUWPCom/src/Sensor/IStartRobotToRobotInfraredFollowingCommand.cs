/*
 * Following start that takes a farCode byte, then a nearCode byte, in void and Task forms. Both
 * codes are bytes, so swapping them still compiles.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStartRobotToRobotInfraredFollowingCommand
    {
        void StartRobotToRobotInfraredFollowing(byte farCode, byte nearCode);
        Task StartRobotToRobotInfraredFollowingAsync(byte farCode, byte nearCode);
    }
}
