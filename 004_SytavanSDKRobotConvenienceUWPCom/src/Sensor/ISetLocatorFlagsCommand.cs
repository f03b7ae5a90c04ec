/*
 * Locator flags setter that takes one flags byte, such as LocatorFlags.AutoCalibrate (0x1).
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetLocatorFlagsCommand
    {
        void SetLocatorFlags(byte flags);
        Task SetLocatorFlagsAsync(byte flags);
    }
}
