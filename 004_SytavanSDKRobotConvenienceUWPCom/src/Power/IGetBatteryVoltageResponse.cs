/*
 * Exposes one event carrying GetBatteryVoltageResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageResponse
    {
        event EventHandler<GetBatteryVoltageResponseEventArgs> GetBatteryVoltageResponseHandler;
    }
}
