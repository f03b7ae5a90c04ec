
/*
 * Internal one-method contract for the args type ISetLocatorFlagsResponse publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnSetLocatorFlagsResponse
    {
        void OnSetLocatorFlagsResponse(SetLocatorFlagsResponseEventArgs args);
    }
}
