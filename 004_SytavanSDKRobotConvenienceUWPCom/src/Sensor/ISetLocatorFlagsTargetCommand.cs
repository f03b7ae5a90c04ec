/*
 * Locator flags setter that takes a flags byte, for example LocatorFlags.AutoCalibrate, then a
 * targetId byte, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetLocatorFlagsTargetCommand
    {
        void SetLocatorFlags(byte flags, byte targetId);
        Task SetLocatorFlagsAsync(byte flags, byte targetId);
    }
}
