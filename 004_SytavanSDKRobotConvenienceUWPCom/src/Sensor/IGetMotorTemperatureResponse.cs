/*
 * Event through which subscribers receive GetMotorTemperatureResponseEventArgs for temperature
 * queries.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetMotorTemperatureResponse
    {
        event EventHandler<GetMotorTemperatureResponseEventArgs> GetMotorTemperatureResponseHandler;
    }
}
