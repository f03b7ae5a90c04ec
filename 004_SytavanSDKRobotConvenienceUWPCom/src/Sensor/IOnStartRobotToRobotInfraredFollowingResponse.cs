
/*
 * Internal one-method contract that takes the args type
 * IStartRobotToRobotInfraredFollowingResponse publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnStartRobotToRobotInfraredFollowingResponse
    {
        void OnStartRobotToRobotInfraredFollowingResponse(StartRobotToRobotInfraredFollowingResponseEventArgs args);
    }
}
