
/*
 * Internal one-method contract for the args type ISetSensorStreamingMaskResponse publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnSetSensorStreamingMaskResponse
    {
        void OnSetSensorStreamingMaskResponse(SetSensorStreamingMaskResponseEventArgs args);
    }
}
