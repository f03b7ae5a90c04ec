/*
 * Chassis ID replies arrive as GetChassisIdResponseEventArgs through this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetChassisIdResponse {
        event EventHandler<GetChassisIdResponseEventArgs> GetChassisIdResponseHandler;
    }
}
