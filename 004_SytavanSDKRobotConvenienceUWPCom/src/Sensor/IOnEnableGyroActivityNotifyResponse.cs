
/*
 * Internal contract for accepting EnableGyroActivityNotifyResponseEventArgs through a single
 * method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnEnableGyroActivityNotifyResponse
    {
        void OnEnableGyroActivityNotifyResponse(EnableGyroActivityNotifyResponseEventArgs args);
    }
}
