/*
 * An event log status request for a byte targetId, with void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetEventLogStatusTargetCommand {
        void GetEventLogStatus( byte targetId );
        Task GetEventLogStatusAsync( byte targetId );
    }
}
