/*
 * Internal by default; its single method accepts GetBatteryVoltageStateResponseEventArgs and
 * returns nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetBatteryVoltageStateResponse
    {
        void OnGetBatteryVoltageStateResponse(GetBatteryVoltageStateResponseEventArgs args);
    }
}
