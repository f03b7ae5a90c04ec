/*
 * Single event through which subscribers receive GyroActivityNotifyEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGyroActivityNotify
    {
        event EventHandler<GyroActivityNotifyEventArgs> GyroActivityNotifyHandler;
    }
}
