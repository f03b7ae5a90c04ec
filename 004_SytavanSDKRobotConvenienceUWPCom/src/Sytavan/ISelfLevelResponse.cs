/*
 * Self-level replies arrive as SelfLevelResponseEventArgs through this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISelfLevelResponse {
        event EventHandler<SelfLevelResponseEventArgs> SelfLevelResponseHandler;
    }
}
