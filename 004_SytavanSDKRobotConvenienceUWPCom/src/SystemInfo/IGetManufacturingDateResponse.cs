/*
 * Manufacturing date replies reach subscribers as GetManufacturingDateResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetManufacturingDateResponse {
        event EventHandler<GetManufacturingDateResponseEventArgs> GetManufacturingDateResponseHandler;
    }
}
