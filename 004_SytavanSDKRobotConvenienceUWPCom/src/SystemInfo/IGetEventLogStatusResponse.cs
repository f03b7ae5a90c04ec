/*
 * Event log status replies reach subscribers as GetEventLogStatusResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetEventLogStatusResponse {
        event EventHandler<GetEventLogStatusResponseEventArgs> GetEventLogStatusResponseHandler;
    }
}
