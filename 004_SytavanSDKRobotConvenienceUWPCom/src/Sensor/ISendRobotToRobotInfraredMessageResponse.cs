/*
 * Event that publishes SendRobotToRobotInfraredMessageResponseEventArgs to subscribers of
 * robot-to-robot send responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISendRobotToRobotInfraredMessageResponse
    {
        event EventHandler<SendRobotToRobotInfraredMessageResponseEventArgs> SendRobotToRobotInfraredMessageResponseHandler;
    }
}
