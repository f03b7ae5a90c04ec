/*
 * Event that hands GetSensorStreamingMaskResponseEventArgs to subscribers of mask query responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetSensorStreamingMaskResponse
    {
        event EventHandler<GetSensorStreamingMaskResponseEventArgs> GetSensorStreamingMaskResponseHandler;
    }
}
