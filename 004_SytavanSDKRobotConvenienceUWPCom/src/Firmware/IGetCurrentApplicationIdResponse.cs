/*
 * Pairs an internal callback with a public EventHandler event. Both are typed on the
 * current-application-id response args, so both ends handle one payload shape.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal interface IOnGetCurrentApplicationIdResponse
    {
        void OnGetCurrentApplicationIdResponse(GetCurrentApplicationIdResponseEventArgs args);
    }

    public interface IGetCurrentApplicationIdResponse
    {
        event EventHandler<GetCurrentApplicationIdResponseEventArgs> GetCurrentApplicationIdResponseHandler;
    }
}
