/*
 * Exposes one event carrying ConfigureStreamingServiceResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureStreamingServiceResponse
    {
        event EventHandler<ConfigureStreamingServiceResponseEventArgs> ConfigureStreamingServiceResponseHandler;
    }
}
