/*
 * Streaming service start that takes the ushort period, then a targetId byte, in void and Task
 * forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStartStreamingServiceTargetCommand
    {
        void StartStreamingService(ushort period, byte targetId);
        Task StartStreamingServiceAsync(ushort period, byte targetId);
    }
}
