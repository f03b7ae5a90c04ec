/*
 * A processor name request addressed to a byte targetId, as a void call or a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetProcessorNameTargetCommand {
        void GetProcessorName( byte targetId );
        Task GetProcessorNameAsync( byte targetId );
    }
}
