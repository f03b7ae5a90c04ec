/*
 * Uptime replies reach subscribers as GetCoreUpTimeInMillisecondsResponseEventArgs through this
 * event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetCoreUpTimeInMillisecondsResponse {
        event EventHandler<GetCoreUpTimeInMillisecondsResponseEventArgs> GetCoreUpTimeInMillisecondsResponseHandler;
    }
}
