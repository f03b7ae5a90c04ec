/*
 * Exposes one event carrying GetBatteryStateResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryStateResponse
    {
        event EventHandler<GetBatteryStateResponseEventArgs> GetBatteryStateResponseHandler;
    }
}
