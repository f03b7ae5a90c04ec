/*
 * Event that delivers StopRobotToRobotInfraredBroadcastingResponseEventArgs to subscribers of
 * broadcasting stop responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopRobotToRobotInfraredBroadcastingResponse
    {
        event EventHandler<StopRobotToRobotInfraredBroadcastingResponseEventArgs> StopRobotToRobotInfraredBroadcastingResponseHandler;
    }
}
