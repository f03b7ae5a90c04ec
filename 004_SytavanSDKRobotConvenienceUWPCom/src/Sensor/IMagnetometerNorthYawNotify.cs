/*
 * Single event that publishes MagnetometerNorthYawNotifyEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IMagnetometerNorthYawNotify
    {
        event EventHandler<MagnetometerNorthYawNotifyEventArgs> MagnetometerNorthYawNotifyHandler;
    }
}
