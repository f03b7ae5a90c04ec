/*
 * Event that delivers SetLocatorFlagsResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetLocatorFlagsResponse
    {
        event EventHandler<SetLocatorFlagsResponseEventArgs> SetLocatorFlagsResponseHandler;
    }
}
