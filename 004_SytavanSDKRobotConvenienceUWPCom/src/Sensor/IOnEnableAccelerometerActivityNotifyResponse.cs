
/*
 * Internal contract for accepting EnableAccelerometerActivityNotifyResponseEventArgs through a
 * single method call.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnEnableAccelerometerActivityNotifyResponse
    {
        void OnEnableAccelerometerActivityNotifyResponse(EnableAccelerometerActivityNotifyResponseEventArgs args);
    }
}
