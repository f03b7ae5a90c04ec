/*
 * Subscribers receive GetRgbcSensorValuesResponseEventArgs through this single event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetRgbcSensorValuesResponse
    {
        event EventHandler<GetRgbcSensorValuesResponseEventArgs> GetRgbcSensorValuesResponseHandler;
    }
}
