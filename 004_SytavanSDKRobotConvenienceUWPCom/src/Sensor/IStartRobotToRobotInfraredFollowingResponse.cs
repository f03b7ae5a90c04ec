/*
 * Event that delivers StartRobotToRobotInfraredFollowingResponseEventArgs to subscribers of
 * following start responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStartRobotToRobotInfraredFollowingResponse
    {
        event EventHandler<StartRobotToRobotInfraredFollowingResponseEventArgs> StartRobotToRobotInfraredFollowingResponseHandler;
    }
}
