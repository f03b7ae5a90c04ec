
/*
 * Internal contract for accepting EnableGyroMaxNotifyResponseEventArgs through a single method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnEnableGyroMaxNotifyResponse
    {
        void OnEnableGyroMaxNotifyResponse(EnableGyroMaxNotifyResponseEventArgs args);
    }
}
