/*
 * Exposes one event carrying ConfigureCollisionDetectionResponseEventArgs to subscribers, together
 * with the sender of that event.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureCollisionDetectionResponse
    {
        event EventHandler<ConfigureCollisionDetectionResponseEventArgs> ConfigureCollisionDetectionResponseHandler;
    }
}
