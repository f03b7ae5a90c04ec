
/*
 * Internal contract for accepting ColorDetectionNotifyEventArgs through a single method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnColorDetectionNotify
    {
        void OnColorDetectionNotify(ColorDetectionNotifyEventArgs args);
    }
}
