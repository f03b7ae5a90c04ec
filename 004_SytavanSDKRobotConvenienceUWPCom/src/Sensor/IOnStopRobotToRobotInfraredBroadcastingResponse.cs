
/*
 * Internal one-method contract that takes the args type
 * IStopRobotToRobotInfraredBroadcastingResponse publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnStopRobotToRobotInfraredBroadcastingResponse
    {
        void OnStopRobotToRobotInfraredBroadcastingResponse(StopRobotToRobotInfraredBroadcastingResponseEventArgs args);
    }
}
