/*
 * Exposes one event carrying ConfigureCollisionThresholdResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureCollisionThresholdResponse
    {
        event EventHandler<ConfigureCollisionThresholdResponseEventArgs> ConfigureCollisionThresholdResponseHandler;
    }
}
