/*
 * Calibrate-to-north command addressed by a targetId byte, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IMagnetometerCalibrateToNorthTargetCommand
    {
        void MagnetometerCalibrateToNorth(byte targetId);
        Task MagnetometerCalibrateToNorthAsync(byte targetId);
    }
}
