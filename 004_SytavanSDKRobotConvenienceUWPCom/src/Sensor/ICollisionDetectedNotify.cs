/*
 * Exposes one event carrying CollisionDetectedNotifyEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ICollisionDetectedNotify
    {
        event EventHandler<CollisionDetectedNotifyEventArgs> CollisionDetectedNotifyHandler;
    }
}
