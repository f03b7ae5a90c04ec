/*
 * Exposes one event carrying EnableColorDetectionResponseEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableColorDetectionResponse
    {
        event EventHandler<EnableColorDetectionResponseEventArgs> EnableColorDetectionResponseHandler;
    }
}
