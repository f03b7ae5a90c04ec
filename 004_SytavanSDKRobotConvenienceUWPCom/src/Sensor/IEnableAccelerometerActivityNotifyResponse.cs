/*
 * Exposes one event carrying EnableAccelerometerActivityNotifyResponseEventArgs to its
 * subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableAccelerometerActivityNotifyResponse
    {
        event EventHandler<EnableAccelerometerActivityNotifyResponseEventArgs> EnableAccelerometerActivityNotifyResponseHandler;
    }
}
