/*
 * Replies to a jump request arrive as JumpToProcessorApplicationResponseEventArgs through this
 * event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IJumpToProcessorApplicationResponse {
        event EventHandler<JumpToProcessorApplicationResponseEventArgs> JumpToProcessorApplicationResponseHandler;
    }
}
