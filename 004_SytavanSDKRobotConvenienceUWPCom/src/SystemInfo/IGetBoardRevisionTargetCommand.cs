/*
 * A board revision request addressed to a byte targetId, with void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetBoardRevisionTargetCommand {
        void GetBoardRevision( byte targetId );
        Task GetBoardRevisionAsync( byte targetId );
    }
}
