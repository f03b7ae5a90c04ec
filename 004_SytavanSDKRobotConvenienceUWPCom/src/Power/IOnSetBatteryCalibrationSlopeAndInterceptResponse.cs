/*
 * Internal by default; its single void method accepts
 * SetBatteryCalibrationSlopeAndInterceptResponseEventArgs, the args type of the public response
 * event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnSetBatteryCalibrationSlopeAndInterceptResponse
    {
        void OnSetBatteryCalibrationSlopeAndInterceptResponse(SetBatteryCalibrationSlopeAndInterceptResponseEventArgs args);
    }
}
