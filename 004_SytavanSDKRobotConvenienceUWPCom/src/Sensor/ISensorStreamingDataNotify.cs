/*
 * Single event that publishes SensorStreamingDataNotifyEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISensorStreamingDataNotify
    {
        event EventHandler<SensorStreamingDataNotifyEventArgs> SensorStreamingDataNotifyHandler;
    }
}
