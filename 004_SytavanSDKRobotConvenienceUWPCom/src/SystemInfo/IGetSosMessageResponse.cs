/*
 * SOS message replies arrive as GetSosMessageResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSosMessageResponse {
        event EventHandler<GetSosMessageResponseEventArgs> GetSosMessageResponseHandler;
    }
}
