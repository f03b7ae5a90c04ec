/*
 * Persistent options write replies arrive as SetPersistentOptionsResponseEventArgs through this
 * event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetPersistentOptionsResponse {
        event EventHandler<SetPersistentOptionsResponseEventArgs> SetPersistentOptionsResponseHandler;
    }
}
