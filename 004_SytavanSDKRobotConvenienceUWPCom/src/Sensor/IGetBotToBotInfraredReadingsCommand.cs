/*
 * Bot-to-bot infrared readings request with no arguments, offered as a void call and as an
 * awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetBotToBotInfraredReadingsCommand
    {
        void GetBotToBotInfraredReadings();
        Task GetBotToBotInfraredReadingsAsync();
    }
}
