
/*
 * Internal contract through which implementers accept
 * EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs in one method call.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnEnableSensitivityBasedCollisionDetectionNotifyResponse
    {
        void OnEnableSensitivityBasedCollisionDetectionNotifyResponse(EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs args);
    }
}
