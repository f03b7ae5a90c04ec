/*
 * Event that delivers StartStreamingServiceResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStartStreamingServiceResponse
    {
        event EventHandler<StartStreamingServiceResponseEventArgs> StartStreamingServiceResponseHandler;
    }
}
