/*
 * A config block read request for a byte targetId, as a void call or a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetConfigBlockTargetCommand {
        void GetConfigBlock( byte targetId );
        Task GetConfigBlockAsync( byte targetId );
    }
}
