/*
 * Exposes one event carrying GetBatteryVoltageStateResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageStateResponse
    {
        event EventHandler<GetBatteryVoltageStateResponseEventArgs> GetBatteryVoltageStateResponseHandler;
    }
}
