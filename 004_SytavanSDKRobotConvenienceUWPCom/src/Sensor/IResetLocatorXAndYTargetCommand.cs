/*
 * Locator X and Y reset addressed by a targetId byte, with void and Task methods.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IResetLocatorXAndYTargetCommand
    {
        void ResetLocatorXAndY(byte targetId);
        Task ResetLocatorXAndYAsync(byte targetId);
    }
}
