
/*
 * Internal contract through which implementers accept
 * EnableMotorThermalProtectionStatusNotifyResponseEventArgs in a single method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnEnableMotorThermalProtectionStatusNotifyResponse
    {
        void OnEnableMotorThermalProtectionStatusNotifyResponse(EnableMotorThermalProtectionStatusNotifyResponseEventArgs args);
    }
}
