
/*
 * Internal one-method contract for the args type IGetRgbcSensorValuesResponse publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnGetRgbcSensorValuesResponse
    {
        void OnGetRgbcSensorValuesResponse(GetRgbcSensorValuesResponseEventArgs args);
    }
}
