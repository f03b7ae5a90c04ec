
/*
 * Internal one-method contract that takes the args type IMagnetometerCalibrateToNorthResponse
 * publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnMagnetometerCalibrateToNorthResponse
    {
        void OnMagnetometerCalibrateToNorthResponse(MagnetometerCalibrateToNorthResponseEventArgs args);
    }
}
