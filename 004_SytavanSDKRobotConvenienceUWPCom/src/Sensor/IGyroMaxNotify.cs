/*
 * Single event through which subscribers receive GyroMaxNotifyEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGyroMaxNotify
    {
        event EventHandler<GyroMaxNotifyEventArgs> GyroMaxNotifyHandler;
    }
}
