
/*
 * Internal one-method contract for the args type IResetLocatorXAndYResponse publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnResetLocatorXAndYResponse
    {
        void OnResetLocatorXAndYResponse(ResetLocatorXAndYResponseEventArgs args);
    }
}
