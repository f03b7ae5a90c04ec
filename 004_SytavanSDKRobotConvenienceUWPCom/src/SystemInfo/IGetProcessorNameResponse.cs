/*
 * Processor name replies reach subscribers as GetProcessorNameResponseEventArgs through this
 * event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetProcessorNameResponse {
        event EventHandler<GetProcessorNameResponseEventArgs> GetProcessorNameResponseHandler;
    }
}
