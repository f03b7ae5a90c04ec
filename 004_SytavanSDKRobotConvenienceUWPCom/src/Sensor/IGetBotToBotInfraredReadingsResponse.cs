/*
 * Subscribers to this event receive GetBotToBotInfraredReadingsResponseEventArgs for infrared
 * readings responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetBotToBotInfraredReadingsResponse
    {
        event EventHandler<GetBotToBotInfraredReadingsResponseEventArgs> GetBotToBotInfraredReadingsResponseHandler;
    }
}
