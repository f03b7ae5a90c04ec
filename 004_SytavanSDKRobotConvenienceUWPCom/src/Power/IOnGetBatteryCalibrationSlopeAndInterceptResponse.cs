/*
 * Internal by default; its single void method accepts
 * GetBatteryCalibrationSlopeAndInterceptResponseEventArgs, the args type of the public response
 * event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetBatteryCalibrationSlopeAndInterceptResponse
    {
        void OnGetBatteryCalibrationSlopeAndInterceptResponse(GetBatteryCalibrationSlopeAndInterceptResponseEventArgs args);
    }
}
