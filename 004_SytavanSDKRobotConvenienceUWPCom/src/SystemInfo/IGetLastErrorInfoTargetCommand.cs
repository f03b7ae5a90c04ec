/*
 * A last error info request addressed to a byte targetId, as a void call or a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetLastErrorInfoTargetCommand {
        void GetLastErrorInfo( byte targetId );
        Task GetLastErrorInfoAsync( byte targetId );
    }
}
