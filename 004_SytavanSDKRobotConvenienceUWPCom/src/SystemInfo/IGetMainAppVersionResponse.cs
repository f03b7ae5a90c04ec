/*
 * Main application version replies arrive as GetMainAppVersionResponseEventArgs through this
 * event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetMainAppVersionResponse {
        event EventHandler<GetMainAppVersionResponseEventArgs> GetMainAppVersionResponseHandler;
    }
}
