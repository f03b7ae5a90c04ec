/*
 * The same clear-event-log request as IClearEventLogCommand, addressed to the byte targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IClearEventLogTargetCommand {
        void ClearEventLog( byte targetId );
        Task ClearEventLogAsync( byte targetId );
    }
}
