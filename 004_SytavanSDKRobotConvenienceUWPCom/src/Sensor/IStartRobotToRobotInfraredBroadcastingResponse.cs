/*
 * Event that delivers StartRobotToRobotInfraredBroadcastingResponseEventArgs to subscribers of
 * broadcasting start responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStartRobotToRobotInfraredBroadcastingResponse
    {
        event EventHandler<StartRobotToRobotInfraredBroadcastingResponseEventArgs> StartRobotToRobotInfraredBroadcastingResponseHandler;
    }
}
