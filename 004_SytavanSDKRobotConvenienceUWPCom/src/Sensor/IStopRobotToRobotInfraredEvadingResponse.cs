/*
 * Event that delivers StopRobotToRobotInfraredEvadingResponseEventArgs to subscribers of evading
 * stop responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopRobotToRobotInfraredEvadingResponse
    {
        event EventHandler<StopRobotToRobotInfraredEvadingResponseEventArgs> StopRobotToRobotInfraredEvadingResponseHandler;
    }
}
