/*
 * Pairs an internal callback with a public EventHandler event. Both are typed on the reset
 * response args class, so the callback and the subscribers share one payload shape.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal interface IOnResetWithParametersResponse
    {
        void OnResetWithParametersResponse(ResetWithParametersResponseEventArgs args);
    }

    public interface IResetWithParametersResponse
    {
        event EventHandler<ResetWithParametersResponseEventArgs> ResetWithParametersResponseHandler;
    }
}
