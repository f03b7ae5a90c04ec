/*
 * Exposes one event carrying GetBatteryAdcReadingResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryAdcReadingResponse
    {
        event EventHandler<GetBatteryAdcReadingResponseEventArgs> GetBatteryAdcReadingResponseHandler;
    }
}
