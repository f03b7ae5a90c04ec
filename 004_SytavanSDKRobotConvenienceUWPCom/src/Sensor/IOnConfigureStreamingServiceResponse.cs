
/*
 * Internal contract for accepting ConfigureStreamingServiceResponseEventArgs through a single
 * method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnConfigureStreamingServiceResponse
    {
        void OnConfigureStreamingServiceResponse(ConfigureStreamingServiceResponseEventArgs args);
    }
}
