/*
 * An SOS message request, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSosMessageCommand {
        void GetSosMessage();
        Task GetSosMessageAsync();
    }
}
