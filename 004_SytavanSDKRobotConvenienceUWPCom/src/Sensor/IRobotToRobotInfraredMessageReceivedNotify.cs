/*
 * Single event through which subscribers receive
 * RobotToRobotInfraredMessageReceivedNotifyEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IRobotToRobotInfraredMessageReceivedNotify
    {
        event EventHandler<RobotToRobotInfraredMessageReceivedNotifyEventArgs> RobotToRobotInfraredMessageReceivedNotifyHandler;
    }
}
