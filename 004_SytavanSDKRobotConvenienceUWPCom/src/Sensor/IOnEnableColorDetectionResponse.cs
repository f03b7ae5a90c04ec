
/*
 * Internal contract for accepting EnableColorDetectionResponseEventArgs through a single method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnEnableColorDetectionResponse
    {
        void OnEnableColorDetectionResponse(EnableColorDetectionResponseEventArgs args);
    }
}
