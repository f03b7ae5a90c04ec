/*
 * A MAC address request for a byte targetId, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetMacAddressTargetCommand {
        void GetMacAddress( byte targetId );
        Task GetMacAddressAsync( byte targetId );
    }
}
