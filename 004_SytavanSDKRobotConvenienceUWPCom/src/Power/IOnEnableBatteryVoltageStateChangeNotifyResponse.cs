/*
 * Internal by default; its single void method accepts
 * EnableBatteryVoltageStateChangeNotifyResponseEventArgs, the args type of the matching public
 * event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnEnableBatteryVoltageStateChangeNotifyResponse
    {
        void OnEnableBatteryVoltageStateChangeNotifyResponse(EnableBatteryVoltageStateChangeNotifyResponseEventArgs args);
    }
}
