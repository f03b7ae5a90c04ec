/*
 * Exposes one event carrying EnableEfuseResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableEfuseResponse
    {
        event EventHandler<EnableEfuseResponseEventArgs> EnableEfuseResponseHandler;
    }
}
