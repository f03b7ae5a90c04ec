
/*
 * Internal one-method contract that takes the args type ISetGyroActivityThresholdResponse
 * publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnSetGyroActivityThresholdResponse
    {
        void OnSetGyroActivityThresholdResponse(SetGyroActivityThresholdResponseEventArgs args);
    }
}
