
/*
 * Internal contract for accepting EnableMotorCurrentNotifyResponseEventArgs through a single
 * method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnEnableMotorCurrentNotifyResponse
    {
        void OnEnableMotorCurrentNotifyResponse(EnableMotorCurrentNotifyResponseEventArgs args);
    }
}
