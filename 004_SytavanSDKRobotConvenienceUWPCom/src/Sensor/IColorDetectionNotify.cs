/*
 * Exposes one event carrying ColorDetectionNotifyEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IColorDetectionNotify
    {
        event EventHandler<ColorDetectionNotifyEventArgs> ColorDetectionNotifyHandler;
    }
}
