/*
 * Heading replies reach subscribers as SetHeadingResponseEventArgs through this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetHeadingResponse {
        event EventHandler<SetHeadingResponseEventArgs> SetHeadingResponseHandler;
    }
}
