/*
 * Internal by default; its one method accepts BatteryVoltageStateChangeNotifyEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnBatteryVoltageStateChangeNotify
    {
        void OnBatteryVoltageStateChangeNotify(BatteryVoltageStateChangeNotifyEventArgs args);
    }
}
