/*
 * A temperature request, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetTemperatureCommand {
        void GetTemperature();
        Task GetTemperatureAsync();
    }
}
