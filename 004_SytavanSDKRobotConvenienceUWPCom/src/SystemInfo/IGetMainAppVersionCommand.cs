/*
 * A main application version request, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetMainAppVersionCommand {
        void GetMainAppVersion();
        Task GetMainAppVersionAsync();
    }
}
