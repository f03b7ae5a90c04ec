/*
 * Last error info replies arrive as GetLastErrorInfoResponseEventArgs on this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetLastErrorInfoResponse {
        event EventHandler<GetLastErrorInfoResponseEventArgs> GetLastErrorInfoResponseHandler;
    }
}
