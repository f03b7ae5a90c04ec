/*
 * Exposes one event that passes BatteryVoltageStateChangeNotifyEventArgs to subscribers through
 * EventHandler.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IBatteryVoltageStateChangeNotify
    {
        event EventHandler<BatteryVoltageStateChangeNotifyEventArgs> BatteryVoltageStateChangeNotifyHandler;
    }
}
