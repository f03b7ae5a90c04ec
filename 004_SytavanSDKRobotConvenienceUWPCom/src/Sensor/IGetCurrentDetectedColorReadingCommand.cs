/*
 * Current detected color reading request with no arguments, callable directly or as an awaitable
 * Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetCurrentDetectedColorReadingCommand
    {
        void GetCurrentDetectedColorReading();
        Task GetCurrentDetectedColorReadingAsync();
    }
}
