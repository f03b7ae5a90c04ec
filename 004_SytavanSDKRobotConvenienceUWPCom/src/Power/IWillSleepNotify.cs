/*
 * Exposes one event carrying WillSleepNotifyEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IWillSleepNotify
    {
        event EventHandler<WillSleepNotifyEventArgs> WillSleepNotifyHandler;
    }
}
