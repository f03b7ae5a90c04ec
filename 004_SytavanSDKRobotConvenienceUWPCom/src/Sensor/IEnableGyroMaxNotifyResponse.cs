/*
 * Exposes one event carrying EnableGyroMaxNotifyResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableGyroMaxNotifyResponse
    {
        event EventHandler<EnableGyroMaxNotifyResponseEventArgs> EnableGyroMaxNotifyResponseHandler;
    }
}
