/*
 * SWD locking status replies arrive as GetSwdLockingStatusResponseEventArgs on this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSwdLockingStatusResponse {
        event EventHandler<GetSwdLockingStatusResponseEventArgs> GetSwdLockingStatusResponseHandler;
    }
}
