/*
 * Single event that publishes MotorThermalProtectionStatusNotifyEventArgs to whoever subscribes.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IMotorThermalProtectionStatusNotify
    {
        event EventHandler<MotorThermalProtectionStatusNotifyEventArgs> MotorThermalProtectionStatusNotifyHandler;
    }
}
