/*
 * A MAC address request, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetMacAddressCommand {
        void GetMacAddress();
        Task GetMacAddressAsync();
    }
}
