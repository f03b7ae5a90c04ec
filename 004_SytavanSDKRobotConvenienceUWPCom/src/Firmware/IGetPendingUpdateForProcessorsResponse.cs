/*
 * Pairs an internal one-method callback with a public EventHandler event. Both use the
 * pending-for-processors response args type, so the callback and the subscribers receive
 * identically shaped data.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal interface IOnGetPendingUpdateForProcessorsResponse
    {
        void OnGetPendingUpdateForProcessorsResponse(GetPendingUpdateForProcessorsResponseEventArgs args);
    }

    public interface IGetPendingUpdateForProcessorsResponse
    {
        event EventHandler<GetPendingUpdateForProcessorsResponseEventArgs> GetPendingUpdateForProcessorsResponseHandler;
    }
}
