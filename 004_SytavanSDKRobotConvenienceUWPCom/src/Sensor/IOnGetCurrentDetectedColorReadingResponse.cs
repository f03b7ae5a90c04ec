
/*
 * Internal one-method contract that takes the args type IGetCurrentDetectedColorReadingResponse
 * publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnGetCurrentDetectedColorReadingResponse
    {
        void OnGetCurrentDetectedColorReadingResponse(GetCurrentDetectedColorReadingResponseEventArgs args);
    }
}
