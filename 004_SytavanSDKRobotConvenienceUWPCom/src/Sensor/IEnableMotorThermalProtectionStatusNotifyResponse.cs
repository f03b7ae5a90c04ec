/*
 * Exposes one event carrying EnableMotorThermalProtectionStatusNotifyResponseEventArgs to
 * subscribers, together with the sender.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableMotorThermalProtectionStatusNotifyResponse
    {
        event EventHandler<EnableMotorThermalProtectionStatusNotifyResponseEventArgs> EnableMotorThermalProtectionStatusNotifyResponseHandler;
    }
}
