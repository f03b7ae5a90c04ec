/*
 * Exposes one event delivering DidSleepNotifyEventArgs, with the sender, to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IDidSleepNotify
    {
        event EventHandler<DidSleepNotifyEventArgs> DidSleepNotifyHandler;
    }
}
