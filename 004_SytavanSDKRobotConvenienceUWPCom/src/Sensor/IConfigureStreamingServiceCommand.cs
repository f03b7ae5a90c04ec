/*
 * Blocking and Task-returning forms of one call that take a byte token and a byte array holding
 * the configuration.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureStreamingServiceCommand
    {
        void ConfigureStreamingService(byte token, byte[] configuration);
        Task ConfigureStreamingServiceAsync(byte token, byte[] configuration);
    }
}
