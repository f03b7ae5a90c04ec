/*
 * Same pair as IConfigureStreamingServiceCommand; the token and the configuration array come
 * first, followed by a byte targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureStreamingServiceTargetCommand
    {
        void ConfigureStreamingService(byte token, byte[] configuration, byte targetId);
        Task ConfigureStreamingServiceAsync(byte token, byte[] configuration, byte targetId);
    }
}
