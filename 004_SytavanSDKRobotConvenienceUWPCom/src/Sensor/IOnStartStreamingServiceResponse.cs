
/*
 * Internal one-method contract for the args type IStartStreamingServiceResponse publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnStartStreamingServiceResponse
    {
        void OnStartStreamingServiceResponse(StartStreamingServiceResponseEventArgs args);
    }
}
