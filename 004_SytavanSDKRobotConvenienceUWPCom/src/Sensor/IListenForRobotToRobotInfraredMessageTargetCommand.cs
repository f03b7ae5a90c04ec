/*
 * Listen request with infraredCode and listenDuration as in the untargeted form, followed by a
 * targetId byte. The void and Task methods share one parameter order.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IListenForRobotToRobotInfraredMessageTargetCommand
    {
        void ListenForRobotToRobotInfraredMessage(byte infraredCode, uint listenDuration, byte targetId);
        Task ListenForRobotToRobotInfraredMessageAsync(byte infraredCode, uint listenDuration, byte targetId);
    }
}
