
/*
 * Internal one-method contract for the args type IGetMotorTemperatureResponse publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnGetMotorTemperatureResponse
    {
        void OnGetMotorTemperatureResponse(GetMotorTemperatureResponseEventArgs args);
    }
}
