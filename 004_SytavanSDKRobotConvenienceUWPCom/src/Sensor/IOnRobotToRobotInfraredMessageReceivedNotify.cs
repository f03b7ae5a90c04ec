
/*
 * Internal one-method contract that takes the args type IRobotToRobotInfraredMessageReceivedNotify
 * publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnRobotToRobotInfraredMessageReceivedNotify
    {
        void OnRobotToRobotInfraredMessageReceivedNotify(RobotToRobotInfraredMessageReceivedNotifyEventArgs args);
    }
}
