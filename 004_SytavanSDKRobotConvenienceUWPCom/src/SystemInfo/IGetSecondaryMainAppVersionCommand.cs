/*
 * A secondary main application version request, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSecondaryMainAppVersionCommand {
        void GetSecondaryMainAppVersion();
        Task GetSecondaryMainAppVersionAsync();
    }
}
