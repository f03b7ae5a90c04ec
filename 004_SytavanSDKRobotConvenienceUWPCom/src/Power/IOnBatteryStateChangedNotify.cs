/*
 * Has no access modifier, so it is internal; its one method accepts
 * BatteryStateChangedNotifyEventArgs.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnBatteryStateChangedNotify
    {
        void OnBatteryStateChangedNotify(BatteryStateChangedNotifyEventArgs args);
    }
}
