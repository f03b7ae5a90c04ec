
/*
 * Internal one-method contract for the args type IGetSensorStreamingMaskResponse publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnGetSensorStreamingMaskResponse
    {
        void OnGetSensorStreamingMaskResponse(GetSensorStreamingMaskResponseEventArgs args);
    }
}
