/*
 * Subscribers get ClearEventLogResponseEventArgs through this event, and the internal
 * IOnClearEventLogResponse takes the same type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IClearEventLogResponse {
        event EventHandler<ClearEventLogResponseEventArgs> ClearEventLogResponseHandler;
    }
}
