/*
 * A targeted locator setup with flag, x, y and yaw in the same order as IConfigureLocatorCommand,
 * then the byte targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IConfigureLocatorTargetCommand {
        void ConfigureLocator( byte flag, short x, short y, short yaw, byte targetId );
        Task ConfigureLocatorAsync( byte flag, short x, short y, short yaw, byte targetId );
    }
}
