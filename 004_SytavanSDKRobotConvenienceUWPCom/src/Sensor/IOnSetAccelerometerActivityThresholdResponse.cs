
/*
 * Internal one-method contract that takes the args type ISetAccelerometerActivityThresholdResponse
 * publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnSetAccelerometerActivityThresholdResponse
    {
        void OnSetAccelerometerActivityThresholdResponse(SetAccelerometerActivityThresholdResponseEventArgs args);
    }
}
