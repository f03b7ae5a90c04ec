
/*
 * Internal one-method contract that takes the args type IStartRobotToRobotInfraredEvadingResponse
 * publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnStartRobotToRobotInfraredEvadingResponse
    {
        void OnStartRobotToRobotInfraredEvadingResponse(StartRobotToRobotInfraredEvadingResponseEventArgs args);
    }
}
