/*
 * Internal by default; its one method accepts ChargerStateChangedNotifyEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnChargerStateChangedNotify
    {
        void OnChargerStateChangedNotify(ChargerStateChangedNotifyEventArgs args);
    }
}
