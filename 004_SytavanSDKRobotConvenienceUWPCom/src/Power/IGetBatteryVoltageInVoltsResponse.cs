/*
 * Exposes one event carrying GetBatteryVoltageInVoltsResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageInVoltsResponse
    {
        event EventHandler<GetBatteryVoltageInVoltsResponseEventArgs> GetBatteryVoltageInVoltsResponseHandler;
    }
}
