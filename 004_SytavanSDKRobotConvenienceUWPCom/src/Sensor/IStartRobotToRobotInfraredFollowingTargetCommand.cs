/*
 * Following start that takes farCode, nearCode and targetId in that order, all bytes, in void and
 * awaitable Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStartRobotToRobotInfraredFollowingTargetCommand
    {
        void StartRobotToRobotInfraredFollowing(byte farCode, byte nearCode, byte targetId);
        Task StartRobotToRobotInfraredFollowingAsync(byte farCode, byte nearCode, byte targetId);
    }
}
