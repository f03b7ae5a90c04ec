
/*
 * Internal one-method contract that takes the args type ISendRobotToRobotInfraredMessageResponse
 * publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnSendRobotToRobotInfraredMessageResponse
    {
        void OnSendRobotToRobotInfraredMessageResponse(SendRobotToRobotInfraredMessageResponseEventArgs args);
    }
}
