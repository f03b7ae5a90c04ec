/*
 * Exposes one event carrying EnableCollisionDetectedNotifyResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableCollisionDetectedNotifyResponse
    {
        event EventHandler<EnableCollisionDetectedNotifyResponseEventArgs> EnableCollisionDetectedNotifyResponseHandler;
    }
}
