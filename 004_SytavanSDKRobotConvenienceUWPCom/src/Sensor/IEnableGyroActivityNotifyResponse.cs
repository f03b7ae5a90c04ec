/*
 * Exposes one event carrying EnableGyroActivityNotifyResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableGyroActivityNotifyResponse
    {
        event EventHandler<EnableGyroActivityNotifyResponseEventArgs> EnableGyroActivityNotifyResponseHandler;
    }
}
