/*
 * Temporary options write replies arrive as SetTemporaryOptionsResponseEventArgs through this
 * event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetTemporaryOptionsResponse {
        event EventHandler<SetTemporaryOptionsResponseEventArgs> SetTemporaryOptionsResponseHandler;
    }
}
