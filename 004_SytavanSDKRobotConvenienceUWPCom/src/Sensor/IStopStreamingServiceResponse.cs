/*
 * Event that delivers StopStreamingServiceResponseEventArgs to subscribers of stop responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopStreamingServiceResponse
    {
        event EventHandler<StopStreamingServiceResponseEventArgs> StopStreamingServiceResponseHandler;
    }
}
