/*
 * Exposes one event that passes ChargerStateChangedNotifyEventArgs to subscribers through
 * EventHandler.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IChargerStateChangedNotify
    {
        event EventHandler<ChargerStateChangedNotifyEventArgs> ChargerStateChangedNotifyHandler;
    }
}
