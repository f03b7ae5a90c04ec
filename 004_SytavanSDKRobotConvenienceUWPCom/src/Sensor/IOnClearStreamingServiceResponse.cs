
/*
 * Internal contract for accepting ClearStreamingServiceResponseEventArgs through a single method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnClearStreamingServiceResponse
    {
        void OnClearStreamingServiceResponse(ClearStreamingServiceResponseEventArgs args);
    }
}
