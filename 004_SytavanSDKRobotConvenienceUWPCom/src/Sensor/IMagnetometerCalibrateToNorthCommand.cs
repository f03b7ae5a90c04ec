/*
 * Magnetometer calibrate-to-north command with no arguments, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IMagnetometerCalibrateToNorthCommand
    {
        void MagnetometerCalibrateToNorth();
        Task MagnetometerCalibrateToNorthAsync();
    }
}
