/*
 * Internal by default; its single void method accepts
 * EnableChargerStateChangedNotifyResponseEventArgs, the args of the matching public event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnEnableChargerStateChangedNotifyResponse
    {
        void OnEnableChargerStateChangedNotifyResponse(EnableChargerStateChangedNotifyResponseEventArgs args);
    }
}
