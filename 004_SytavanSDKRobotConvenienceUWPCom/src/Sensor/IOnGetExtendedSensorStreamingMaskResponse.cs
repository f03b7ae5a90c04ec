
/*
 * Internal one-method contract that takes the args type IGetExtendedSensorStreamingMaskResponse
 * publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnGetExtendedSensorStreamingMaskResponse
    {
        void OnGetExtendedSensorStreamingMaskResponse(GetExtendedSensorStreamingMaskResponseEventArgs args);
    }
}
