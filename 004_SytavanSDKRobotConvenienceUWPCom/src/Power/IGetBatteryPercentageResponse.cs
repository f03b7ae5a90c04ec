/*
 * Exposes one event carrying GetBatteryPercentageResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryPercentageResponse
    {
        event EventHandler<GetBatteryPercentageResponseEventArgs> GetBatteryPercentageResponseHandler;
    }
}
