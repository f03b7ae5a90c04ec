/*
 * A boot reason request sent to the byte targetId, as a void call or a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetBootReasonTargetCommand {
        void GetBootReason( byte targetId );
        Task GetBootReasonAsync( byte targetId );
    }
}
