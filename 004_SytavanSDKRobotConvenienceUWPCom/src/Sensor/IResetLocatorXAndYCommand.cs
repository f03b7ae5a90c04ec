/*
 * Locator X and Y reset command with no arguments, in void and awaitable Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IResetLocatorXAndYCommand
    {
        void ResetLocatorXAndY();
        Task ResetLocatorXAndYAsync();
    }
}
