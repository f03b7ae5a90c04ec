/*
 * Internal by default; its single void method accepts
 * GetBatteryVoltageStateThresholdsResponseEventArgs and returns nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetBatteryVoltageStateThresholdsResponse
    {
        void OnGetBatteryVoltageStateThresholdsResponse(GetBatteryVoltageStateThresholdsResponseEventArgs args);
    }
}
