/*
 * An SWD locking status request for a byte targetId, with void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSwdLockingStatusTargetCommand {
        void GetSwdLockingStatus( byte targetId );
        Task GetSwdLockingStatusAsync( byte targetId );
    }
}
