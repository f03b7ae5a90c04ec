
/*
 * Internal contract for accepting EnableColorDetectionNotifyResponseEventArgs through a single
 * method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnEnableColorDetectionNotifyResponse
    {
        void OnEnableColorDetectionNotifyResponse(EnableColorDetectionNotifyResponseEventArgs args);
    }
}
