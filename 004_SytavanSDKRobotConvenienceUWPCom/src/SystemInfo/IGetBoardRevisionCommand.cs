/*
 * A board revision request in a void form and an awaitable Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetBoardRevisionCommand {
        void GetBoardRevision();
        Task GetBoardRevisionAsync();
    }
}
