/*
 * Exposes one event carrying EnableBatteryVoltageStateChangeNotifyResponseEventArgs to
 * subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableBatteryVoltageStateChangeNotifyResponse
    {
        event EventHandler<EnableBatteryVoltageStateChangeNotifyResponseEventArgs> EnableBatteryVoltageStateChangeNotifyResponseHandler;
    }
}
