/*
 * Streaming service stop addressed by a targetId byte, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopStreamingServiceTargetCommand
    {
        void StopStreamingService(byte targetId);
        Task StopStreamingServiceAsync(byte targetId);
    }
}
