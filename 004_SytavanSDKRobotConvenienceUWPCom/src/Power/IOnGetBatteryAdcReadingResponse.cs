/*
 * Internal by default; its single method accepts GetBatteryAdcReadingResponseEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetBatteryAdcReadingResponse
    {
        void OnGetBatteryAdcReadingResponse(GetBatteryAdcReadingResponseEventArgs args);
    }
}
