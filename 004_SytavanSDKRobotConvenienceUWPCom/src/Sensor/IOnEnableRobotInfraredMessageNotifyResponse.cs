
/*
 * Internal contract for accepting EnableRobotInfraredMessageNotifyResponseEventArgs through a
 * single method call.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnEnableRobotInfraredMessageNotifyResponse
    {
        void OnEnableRobotInfraredMessageNotifyResponse(EnableRobotInfraredMessageNotifyResponseEventArgs args);
    }
}
