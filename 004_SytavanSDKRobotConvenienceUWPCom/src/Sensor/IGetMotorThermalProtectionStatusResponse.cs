/*
 * Publishes GetMotorThermalProtectionStatusResponseEventArgs through one event to subscribers of
 * thermal protection status responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetMotorThermalProtectionStatusResponse
    {
        event EventHandler<GetMotorThermalProtectionStatusResponseEventArgs> GetMotorThermalProtectionStatusResponseHandler;
    }
}
