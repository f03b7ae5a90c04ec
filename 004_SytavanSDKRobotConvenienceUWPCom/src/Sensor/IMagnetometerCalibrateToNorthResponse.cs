/*
 * Event that delivers MagnetometerCalibrateToNorthResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IMagnetometerCalibrateToNorthResponse
    {
        event EventHandler<MagnetometerCalibrateToNorthResponseEventArgs> MagnetometerCalibrateToNorthResponseHandler;
    }
}
