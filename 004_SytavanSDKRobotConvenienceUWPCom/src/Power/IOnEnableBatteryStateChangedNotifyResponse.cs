/*
 * Internal by default; its single void method accepts
 * EnableBatteryStateChangedNotifyResponseEventArgs, matching the public event of that args type.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnEnableBatteryStateChangedNotifyResponse
    {
        void OnEnableBatteryStateChangedNotifyResponse(EnableBatteryStateChangedNotifyResponseEventArgs args);
    }
}
