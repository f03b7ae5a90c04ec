/*
 * Exposes one event carrying EnableMotorCurrentNotifyResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableMotorCurrentNotifyResponse
    {
        event EventHandler<EnableMotorCurrentNotifyResponseEventArgs> EnableMotorCurrentNotifyResponseHandler;
    }
}
