/*
 * Blocking and Task-returning forms of one call that takes no arguments.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IClearStreamingServiceCommand
    {
        void ClearStreamingService();
        Task ClearStreamingServiceAsync();
    }
}
