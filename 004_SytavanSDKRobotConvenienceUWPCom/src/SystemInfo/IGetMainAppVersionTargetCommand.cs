/*
 * A main application version request for a byte targetId, with void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetMainAppVersionTargetCommand {
        void GetMainAppVersion( byte targetId );
        Task GetMainAppVersionAsync( byte targetId );
    }
}
