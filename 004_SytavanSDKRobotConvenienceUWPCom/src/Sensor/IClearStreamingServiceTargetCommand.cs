/*
 * Same pair as IClearStreamingServiceCommand, taking only a byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IClearStreamingServiceTargetCommand
    {
        void ClearStreamingService(byte targetId);
        Task ClearStreamingServiceAsync(byte targetId);
    }
}
