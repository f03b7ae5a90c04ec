
/*
 * Internal one-method contract that takes the args type IStopRobotToRobotInfraredFollowingResponse
 * publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnStopRobotToRobotInfraredFollowingResponse
    {
        void OnStopRobotToRobotInfraredFollowingResponse(StopRobotToRobotInfraredFollowingResponseEventArgs args);
    }
}
