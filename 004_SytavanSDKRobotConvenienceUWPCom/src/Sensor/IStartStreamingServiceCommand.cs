/*
 * Streaming service start that takes a ushort period (0–65535), as a void call or an awaitable
 * Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStartStreamingServiceCommand
    {
        void StartStreamingService(ushort period);
        Task StartStreamingServiceAsync(ushort period);
    }
}
