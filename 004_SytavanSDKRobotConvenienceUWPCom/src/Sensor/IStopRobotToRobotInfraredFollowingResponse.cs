/*
 * Event that delivers StopRobotToRobotInfraredFollowingResponseEventArgs to subscribers of
 * following stop responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopRobotToRobotInfraredFollowingResponse
    {
        event EventHandler<StopRobotToRobotInfraredFollowingResponseEventArgs> StopRobotToRobotInfraredFollowingResponseHandler;
    }
}
