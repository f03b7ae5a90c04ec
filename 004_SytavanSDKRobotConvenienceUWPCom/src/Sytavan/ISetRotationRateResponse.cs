/*
 * Rotation rate replies arrive as SetRotationRateResponseEventArgs through this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetRotationRateResponse {
        event EventHandler<SetRotationRateResponseEventArgs> SetRotationRateResponseHandler;
    }
}
