/*
 * Exposes one event delivering EfuseFaultOccurredNotifyEventArgs, with the sender, to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEfuseFaultOccurredNotify
    {
        event EventHandler<EfuseFaultOccurredNotifyEventArgs> EfuseFaultOccurredNotifyHandler;
    }
}
