/*
 * Subscribers receive ListenForRobotToRobotInfraredMessageResponseEventArgs through this single
 * event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IListenForRobotToRobotInfraredMessageResponse
    {
        event EventHandler<ListenForRobotToRobotInfraredMessageResponseEventArgs> ListenForRobotToRobotInfraredMessageResponseHandler;
    }
}
