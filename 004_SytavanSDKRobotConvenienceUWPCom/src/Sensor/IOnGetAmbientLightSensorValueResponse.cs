
/*
 * Internal one-method contract that takes the args type IGetAmbientLightSensorValueResponse
 * publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnGetAmbientLightSensorValueResponse
    {
        void OnGetAmbientLightSensorValueResponse(GetAmbientLightSensorValueResponseEventArgs args);
    }
}
