/*
 * Internal by default; its single method accepts GetBatteryPercentageResponseEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetBatteryPercentageResponse
    {
        void OnGetBatteryPercentageResponse(GetBatteryPercentageResponseEventArgs args);
    }
}
