/*
 * Motion timeout replies reach subscribers as SetMotionTimeoutResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetMotionTimeoutResponse {
        event EventHandler<SetMotionTimeoutResponseEventArgs> SetMotionTimeoutResponseHandler;
    }
}
