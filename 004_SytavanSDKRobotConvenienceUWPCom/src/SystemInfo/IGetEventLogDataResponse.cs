/*
 * Event log data replies arrive as GetEventLogDataResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetEventLogDataResponse {
        event EventHandler<GetEventLogDataResponseEventArgs> GetEventLogDataResponseHandler;
    }
}
