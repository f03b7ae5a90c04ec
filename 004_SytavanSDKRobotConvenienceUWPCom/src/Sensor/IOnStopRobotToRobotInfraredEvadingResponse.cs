
/*
 * Internal one-method contract that takes the args type IStopRobotToRobotInfraredEvadingResponse
 * publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnStopRobotToRobotInfraredEvadingResponse
    {
        void OnStopRobotToRobotInfraredEvadingResponse(StopRobotToRobotInfraredEvadingResponseEventArgs args);
    }
}
