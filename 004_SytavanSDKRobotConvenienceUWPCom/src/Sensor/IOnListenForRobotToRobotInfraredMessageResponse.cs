
/*
 * Internal one-method contract that takes the args type
 * IListenForRobotToRobotInfraredMessageResponse publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnListenForRobotToRobotInfraredMessageResponse
    {
        void OnListenForRobotToRobotInfraredMessageResponse(ListenForRobotToRobotInfraredMessageResponseEventArgs args);
    }
}
