/*
 * Raw motor replies reach subscribers as SetRawMotorsResponseEventArgs through this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetRawMotorsResponse {
        event EventHandler<SetRawMotorsResponseEventArgs> SetRawMotorsResponseHandler;
    }
}
