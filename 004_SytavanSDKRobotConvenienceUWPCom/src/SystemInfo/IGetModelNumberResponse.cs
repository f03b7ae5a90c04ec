/*
 * Model number replies arrive as GetModelNumberResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetModelNumberResponse {
        event EventHandler<GetModelNumberResponseEventArgs> GetModelNumberResponseHandler;
    }
}
