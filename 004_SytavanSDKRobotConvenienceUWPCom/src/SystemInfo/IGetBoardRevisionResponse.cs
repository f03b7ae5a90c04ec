/*
 * Subscribers get the board revision reply as GetBoardRevisionResponseEventArgs through this
 * event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetBoardRevisionResponse {
        event EventHandler<GetBoardRevisionResponseEventArgs> GetBoardRevisionResponseHandler;
    }
}
