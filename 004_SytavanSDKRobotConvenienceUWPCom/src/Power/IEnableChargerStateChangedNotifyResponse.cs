/*
 * Exposes one event carrying EnableChargerStateChangedNotifyResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableChargerStateChangedNotifyResponse
    {
        event EventHandler<EnableChargerStateChangedNotifyResponseEventArgs> EnableChargerStateChangedNotifyResponseHandler;
    }
}
