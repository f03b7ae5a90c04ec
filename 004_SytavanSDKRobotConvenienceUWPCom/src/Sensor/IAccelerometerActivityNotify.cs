/*
 * Exposes one event carrying AccelerometerActivityNotifyEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IAccelerometerActivityNotify
    {
        event EventHandler<AccelerometerActivityNotifyEventArgs> AccelerometerActivityNotifyHandler;
    }
}
