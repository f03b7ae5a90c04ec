
/*
 * Internal one-method contract that takes the args type
 * IStartRobotToRobotInfraredBroadcastingResponse publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnStartRobotToRobotInfraredBroadcastingResponse
    {
        void OnStartRobotToRobotInfraredBroadcastingResponse(StartRobotToRobotInfraredBroadcastingResponseEventArgs args);
    }
}
