/*
 * Internal by default; its single method accepts GetBatteryVoltageResponseEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetBatteryVoltageResponse
    {
        void OnGetBatteryVoltageResponse(GetBatteryVoltageResponseEventArgs args);
    }
}
