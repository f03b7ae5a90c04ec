
/*
 * Internal one-method contract that takes the args type IGetMotorThermalProtectionStatusResponse
 * publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnGetMotorThermalProtectionStatusResponse
    {
        void OnGetMotorThermalProtectionStatusResponse(GetMotorThermalProtectionStatusResponseEventArgs args);
    }
}
