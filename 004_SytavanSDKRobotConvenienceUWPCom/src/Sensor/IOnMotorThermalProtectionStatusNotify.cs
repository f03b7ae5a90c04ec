
/*
 * Internal one-method contract that takes the args type IMotorThermalProtectionStatusNotify
 * publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnMotorThermalProtectionStatusNotify
    {
        void OnMotorThermalProtectionStatusNotify(MotorThermalProtectionStatusNotifyEventArgs args);
    }
}
