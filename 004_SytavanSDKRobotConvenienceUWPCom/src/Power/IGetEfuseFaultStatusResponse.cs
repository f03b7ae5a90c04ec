/*
 * Exposes one event carrying GetEfuseFaultStatusResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetEfuseFaultStatusResponse
    {
        event EventHandler<GetEfuseFaultStatusResponseEventArgs> GetEfuseFaultStatusResponseHandler;
    }
}
