/*
 * A boot reason request, offered as a void call and as an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetBootReasonCommand {
        void GetBootReason();
        Task GetBootReasonAsync();
    }
}
