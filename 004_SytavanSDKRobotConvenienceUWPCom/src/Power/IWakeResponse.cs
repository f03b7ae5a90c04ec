/*
 * Exposes one event carrying WakeResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IWakeResponse
	{
        event EventHandler<WakeResponseEventArgs> WakeResponseHandler;
    }
}
