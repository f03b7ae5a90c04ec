/*
 * A locator setup request with a byte flag and short x, y and yaw, each from -32768 to 32767.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IConfigureLocatorCommand {
        void ConfigureLocator( byte flag, short x, short y, short yaw );
        Task ConfigureLocatorAsync( byte flag, short x, short y, short yaw );
    }
}
