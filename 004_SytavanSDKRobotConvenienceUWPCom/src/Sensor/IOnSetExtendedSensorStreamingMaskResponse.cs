
/*
 * Internal one-method contract that takes the args type ISetExtendedSensorStreamingMaskResponse
 * publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnSetExtendedSensorStreamingMaskResponse
    {
        void OnSetExtendedSensorStreamingMaskResponse(SetExtendedSensorStreamingMaskResponseEventArgs args);
    }
}
