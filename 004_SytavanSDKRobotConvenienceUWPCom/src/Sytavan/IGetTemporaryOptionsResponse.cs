/*
 * Temporary options replies reach subscribers as GetTemporaryOptionsResponseEventArgs through this
 * event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetTemporaryOptionsResponse {
        event EventHandler<GetTemporaryOptionsResponseEventArgs> GetTemporaryOptionsResponseHandler;
    }
}
