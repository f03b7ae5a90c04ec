/*
 * UID replies arrive as GetUidResponseEventArgs through this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetUidResponse {
        event EventHandler<GetUidResponseEventArgs> GetUidResponseHandler;
    }
}
