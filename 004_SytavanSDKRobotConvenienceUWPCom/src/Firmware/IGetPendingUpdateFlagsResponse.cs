/*
 * An internal callback and a public event share the pending-flags response args type, so the
 * callback payload and the subscriber payload have one shape.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal interface IOnGetPendingUpdateFlagsResponse
    {
        void OnGetPendingUpdateFlagsResponse(GetPendingUpdateFlagsResponseEventArgs args);
    }

    public interface IGetPendingUpdateFlagsResponse
    {
        event EventHandler<GetPendingUpdateFlagsResponseEventArgs> GetPendingUpdateFlagsResponseHandler;
    }
}
