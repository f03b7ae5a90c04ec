/*
 * Config block read replies arrive as GetConfigBlockResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetConfigBlockResponse {
        event EventHandler<GetConfigBlockResponseEventArgs> GetConfigBlockResponseHandler;
    }
}
