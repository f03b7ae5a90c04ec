/*
 * Pairs an internal callback with a public EventHandler event. Both use the clear-pending response
 * args type, so the payload the callback receives is shaped like the one event subscribers get.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal interface IOnClearPendingUpdateProcessorsResponse
    {
        void OnClearPendingUpdateProcessorsResponse(ClearPendingUpdateProcessorsResponseEventArgs args);
    }

    public interface IClearPendingUpdateProcessorsResponse
    {
        event EventHandler<ClearPendingUpdateProcessorsResponseEventArgs> ClearPendingUpdateProcessorsResponseHandler;
    }
}
