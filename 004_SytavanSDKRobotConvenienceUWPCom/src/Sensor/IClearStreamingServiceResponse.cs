/*
 * Exposes one event carrying ClearStreamingServiceResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IClearStreamingServiceResponse
    {
        event EventHandler<ClearStreamingServiceResponseEventArgs> ClearStreamingServiceResponseHandler;
    }
}
