/*
 * A secondary main application version request for a byte targetId, with void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSecondaryMainAppVersionTargetCommand {
        void GetSecondaryMainAppVersion( byte targetId );
        Task GetSecondaryMainAppVersionAsync( byte targetId );
    }
}
