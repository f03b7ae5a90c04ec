/*
 * Handlers of this event get GetExtendedSensorStreamingMaskResponseEventArgs for the extended mask
 * query.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetExtendedSensorStreamingMaskResponse
    {
        event EventHandler<GetExtendedSensorStreamingMaskResponseEventArgs> GetExtendedSensorStreamingMaskResponseHandler;
    }
}
