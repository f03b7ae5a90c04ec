/*
 * Exposes one event carrying SleepResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface ISleepResponse
	{
        event EventHandler<SleepResponseEventArgs> SleepResponseHandler;
    }
}
