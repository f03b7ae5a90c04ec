/*
 * Internal by default; its single method accepts GetBatteryVoltageInVoltsResponseEventArgs and
 * returns nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetBatteryVoltageInVoltsResponse
    {
        void OnGetBatteryVoltageInVoltsResponse(GetBatteryVoltageInVoltsResponseEventArgs args);
    }
}
