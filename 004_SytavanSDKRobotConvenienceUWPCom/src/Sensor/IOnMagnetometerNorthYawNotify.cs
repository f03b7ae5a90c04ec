
/*
 * Internal one-method contract for the args type IMagnetometerNorthYawNotify publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnMagnetometerNorthYawNotify
    {
        void OnMagnetometerNorthYawNotify(MagnetometerNorthYawNotifyEventArgs args);
    }
}
