/*
 * Internal by default; its single method accepts GetBatteryStateResponseEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetBatteryStateResponse
    {
        void OnGetBatteryStateResponse(GetBatteryStateResponseEventArgs args);
    }
}
