/*
 * A UID request, offered as a void call and as an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetUidCommand {
        void GetUid();
        Task GetUidAsync();
    }
}
