/*
 * Event that delivers StartRobotToRobotInfraredEvadingResponseEventArgs to subscribers of evading
 * start responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStartRobotToRobotInfraredEvadingResponse
    {
        event EventHandler<StartRobotToRobotInfraredEvadingResponseEventArgs> StartRobotToRobotInfraredEvadingResponseHandler;
    }
}
