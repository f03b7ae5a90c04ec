
/*
 * Internal contract for accepting EnableCollisionDetectedNotifyResponseEventArgs through a single
 * method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnEnableCollisionDetectedNotifyResponse
    {
        void OnEnableCollisionDetectedNotifyResponse(EnableCollisionDetectedNotifyResponseEventArgs args);
    }
}
