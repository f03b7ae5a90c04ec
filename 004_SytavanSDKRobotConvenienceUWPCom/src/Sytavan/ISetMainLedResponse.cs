/*
 * Main LED replies arrive as SetMainLedResponseEventArgs through this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetMainLedResponse {
        event EventHandler<SetMainLedResponseEventArgs> SetMainLedResponseHandler;
    }
}
