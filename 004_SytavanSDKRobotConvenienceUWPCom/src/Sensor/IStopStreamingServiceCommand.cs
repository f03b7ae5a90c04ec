/*
 * Streaming service stop with no arguments, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopStreamingServiceCommand
    {
        void StopStreamingService();
        Task StopStreamingServiceAsync();
    }
}
