/*
 * Exposes one event that passes BatteryStateChangedNotifyEventArgs to subscribers through the
 * standard EventHandler signature.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IBatteryStateChangedNotify
    {
        event EventHandler<BatteryStateChangedNotifyEventArgs> BatteryStateChangedNotifyHandler;
    }
}
