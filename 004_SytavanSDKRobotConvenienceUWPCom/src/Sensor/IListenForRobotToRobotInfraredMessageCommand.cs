/*
 * Robot-to-robot infrared listen request that takes an infraredCode byte and a uint
 * listenDuration, offered as a void call and an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IListenForRobotToRobotInfraredMessageCommand
    {
        void ListenForRobotToRobotInfraredMessage(byte infraredCode, uint listenDuration);
        Task ListenForRobotToRobotInfraredMessageAsync(byte infraredCode, uint listenDuration);
    }
}
