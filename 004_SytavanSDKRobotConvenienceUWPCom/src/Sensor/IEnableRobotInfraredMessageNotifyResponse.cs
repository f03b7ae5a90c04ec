/*
 * Exposes one event carrying EnableRobotInfraredMessageNotifyResponseEventArgs to its subscribers,
 * together with the sender.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableRobotInfraredMessageNotifyResponse
    {
        event EventHandler<EnableRobotInfraredMessageNotifyResponseEventArgs> EnableRobotInfraredMessageNotifyResponseHandler;
    }
}
