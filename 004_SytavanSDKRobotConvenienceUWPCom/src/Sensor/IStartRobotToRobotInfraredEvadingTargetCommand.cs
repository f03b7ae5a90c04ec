/*
 * Evading start that takes farCode, nearCode and targetId in that order, all bytes, in void and
 * Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStartRobotToRobotInfraredEvadingTargetCommand
    {
        void StartRobotToRobotInfraredEvading(byte farCode, byte nearCode, byte targetId);
        Task StartRobotToRobotInfraredEvadingAsync(byte farCode, byte nearCode, byte targetId);
    }
}
