
/*
 * Internal one-method contract for the args type IStopStreamingServiceResponse publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnStopStreamingServiceResponse
    {
        void OnStopStreamingServiceResponse(StopStreamingServiceResponseEventArgs args);
    }
}
