/*
 * Exposes one event carrying GetChargerStateResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetChargerStateResponse
    {
        event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;
    }
}
