/*
 * An internal callback and a public event share the set-pending response args type. The payload
 * handed to the callback is therefore shaped like the one event subscribers receive.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal interface IOnSetPendingUpdateForProcessorsResponse
    {
        void OnSetPendingUpdateForProcessorsResponse(SetPendingUpdateForProcessorsResponseEventArgs args);
    }

    public interface ISetPendingUpdateForProcessorsResponse
    {
        event EventHandler<SetPendingUpdateForProcessorsResponseEventArgs> SetPendingUpdateForProcessorsResponseHandler;
    }
}
