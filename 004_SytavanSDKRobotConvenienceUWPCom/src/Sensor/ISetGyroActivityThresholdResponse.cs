/*
 * Event that delivers SetGyroActivityThresholdResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetGyroActivityThresholdResponse
    {
        event EventHandler<SetGyroActivityThresholdResponseEventArgs> SetGyroActivityThresholdResponseHandler;
    }
}
