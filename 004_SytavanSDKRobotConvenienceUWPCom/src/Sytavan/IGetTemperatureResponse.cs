/*
 * Temperature replies arrive as GetTemperatureResponseEventArgs through this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetTemperatureResponse {
        event EventHandler<GetTemperatureResponseEventArgs> GetTemperatureResponseHandler;
    }
}
