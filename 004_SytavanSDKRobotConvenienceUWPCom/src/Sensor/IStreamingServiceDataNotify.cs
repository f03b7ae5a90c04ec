/*
 * Single event that publishes StreamingServiceDataNotifyEventArgs to subscribers of streaming
 * data.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStreamingServiceDataNotify
    {
        event EventHandler<StreamingServiceDataNotifyEventArgs> StreamingServiceDataNotifyHandler;
    }
}
