/*
 * Event that delivers SetAccelerometerActivityThresholdResponseEventArgs to subscribers of
 * threshold responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetAccelerometerActivityThresholdResponse
    {
        event EventHandler<SetAccelerometerActivityThresholdResponseEventArgs> SetAccelerometerActivityThresholdResponseHandler;
    }
}
