/*
 * Event that delivers SetSensorStreamingMaskResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetSensorStreamingMaskResponse
    {
        event EventHandler<SetSensorStreamingMaskResponseEventArgs> SetSensorStreamingMaskResponseHandler;
    }
}
