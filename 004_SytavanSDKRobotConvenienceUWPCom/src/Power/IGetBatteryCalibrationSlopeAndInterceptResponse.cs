/*
 * Exposes one event carrying GetBatteryCalibrationSlopeAndInterceptResponseEventArgs to
 * subscribers, with the sender.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryCalibrationSlopeAndInterceptResponse
    {
        event EventHandler<GetBatteryCalibrationSlopeAndInterceptResponseEventArgs> GetBatteryCalibrationSlopeAndInterceptResponseHandler;
    }
}
