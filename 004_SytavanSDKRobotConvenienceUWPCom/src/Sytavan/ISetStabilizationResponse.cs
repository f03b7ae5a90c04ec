/*
 * Stabilization replies reach subscribers as SetStabilizationResponseEventArgs through this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetStabilizationResponse {
        event EventHandler<SetStabilizationResponseEventArgs> SetStabilizationResponseHandler;
    }
}
