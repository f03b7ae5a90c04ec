/*
 * An event log status request, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetEventLogStatusCommand {
        void GetEventLogStatus();
        Task GetEventLogStatusAsync();
    }
}
