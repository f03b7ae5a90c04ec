/*
 * Event that delivers SetExtendedSensorStreamingMaskResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetExtendedSensorStreamingMaskResponse
    {
        event EventHandler<SetExtendedSensorStreamingMaskResponseEventArgs> SetExtendedSensorStreamingMaskResponseHandler;
    }
}
