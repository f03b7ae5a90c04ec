/*
 * Exposes one event carrying EnterDeepSleepResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnterDeepSleepResponse
    {
        event EventHandler<EnterDeepSleepResponseEventArgs> EnterDeepSleepResponseHandler;
    }
}
