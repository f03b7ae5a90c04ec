/*
 * A config block read request, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetConfigBlockCommand {
        void GetConfigBlock();
        Task GetConfigBlockAsync();
    }
}
