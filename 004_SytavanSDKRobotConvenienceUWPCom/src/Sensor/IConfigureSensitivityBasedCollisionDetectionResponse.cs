/*
 * Exposes one event carrying ConfigureSensitivityBasedCollisionDetectionResponseEventArgs to
 * subscribers, together with the sender.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureSensitivityBasedCollisionDetectionResponse
    {
        event EventHandler<ConfigureSensitivityBasedCollisionDetectionResponseEventArgs> ConfigureSensitivityBasedCollisionDetectionResponseHandler;
    }
}
