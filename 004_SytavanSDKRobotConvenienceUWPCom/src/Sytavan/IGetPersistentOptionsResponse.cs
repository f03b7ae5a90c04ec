/*
 * Persistent options replies reach subscribers as GetPersistentOptionsResponseEventArgs through
 * this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetPersistentOptionsResponse {
        event EventHandler<GetPersistentOptionsResponseEventArgs> GetPersistentOptionsResponseHandler;
    }
}
