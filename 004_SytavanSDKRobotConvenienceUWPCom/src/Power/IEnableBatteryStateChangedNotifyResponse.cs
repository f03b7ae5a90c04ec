/*
 * Exposes one event carrying EnableBatteryStateChangedNotifyResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableBatteryStateChangedNotifyResponse
    {
        event EventHandler<EnableBatteryStateChangedNotifyResponseEventArgs> EnableBatteryStateChangedNotifyResponseHandler;
    }
}
