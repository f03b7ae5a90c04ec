/*
 * Exposes one event carrying EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs to
 * its subscribers, together with the sender of the event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableSensitivityBasedCollisionDetectionNotifyResponse
    {
        event EventHandler<EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs> EnableSensitivityBasedCollisionDetectionNotifyResponseHandler;
    }
}
