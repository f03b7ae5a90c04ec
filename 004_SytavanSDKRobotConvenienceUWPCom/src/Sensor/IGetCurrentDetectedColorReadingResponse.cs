/*
 * Exposes one event that hands GetCurrentDetectedColorReadingResponseEventArgs to subscribers for
 * color reading responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetCurrentDetectedColorReadingResponse
    {
        event EventHandler<GetCurrentDetectedColorReadingResponseEventArgs> GetCurrentDetectedColorReadingResponseHandler;
    }
}
