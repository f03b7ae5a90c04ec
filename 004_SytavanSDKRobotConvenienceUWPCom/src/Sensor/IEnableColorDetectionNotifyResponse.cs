/*
 * Exposes one event carrying EnableColorDetectionNotifyResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableColorDetectionNotifyResponse
    {
        event EventHandler<EnableColorDetectionNotifyResponseEventArgs> EnableColorDetectionNotifyResponseHandler;
    }
}
