/*
 * Exposes one event carrying GetBatteryVoltageStateThresholdsResponseEventArgs to subscribers,
 * together with the sender.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageStateThresholdsResponse
    {
        event EventHandler<GetBatteryVoltageStateThresholdsResponseEventArgs> GetBatteryVoltageStateThresholdsResponseHandler;
    }
}
