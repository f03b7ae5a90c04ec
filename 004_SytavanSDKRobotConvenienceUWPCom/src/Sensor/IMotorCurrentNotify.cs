/*
 * Single event that publishes MotorCurrentNotifyEventArgs to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IMotorCurrentNotify
    {
        event EventHandler<MotorCurrentNotifyEventArgs> MotorCurrentNotifyHandler;
    }
}
