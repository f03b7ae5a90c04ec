/*
 * Exposes one event carrying SetBatteryCalibrationSlopeAndInterceptResponseEventArgs to
 * subscribers, together with the sender.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface ISetBatteryCalibrationSlopeAndInterceptResponse
    {
        event EventHandler<SetBatteryCalibrationSlopeAndInterceptResponseEventArgs> SetBatteryCalibrationSlopeAndInterceptResponseHandler;
    }
}
