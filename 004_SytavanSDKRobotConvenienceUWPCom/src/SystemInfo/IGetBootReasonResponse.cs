/*
 * Boot reason replies reach subscribers as GetBootReasonResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetBootReasonResponse {
        event EventHandler<GetBootReasonResponseEventArgs> GetBootReasonResponseHandler;
    }
}
