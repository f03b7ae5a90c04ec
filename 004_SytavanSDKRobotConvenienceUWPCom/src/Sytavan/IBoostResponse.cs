/*
 * Event that delivers BoostResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    public interface IBoostResponse
    {
        event EventHandler<BoostResponseEventArgs> BoostResponseHandler;
    }
}
