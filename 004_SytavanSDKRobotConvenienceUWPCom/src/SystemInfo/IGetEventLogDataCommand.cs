/*
 * An event log data request for the window set by the uint offset and count, as a void call or a
 * Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetEventLogDataCommand {
        void GetEventLogData( uint offset, uint count );
        Task GetEventLogDataAsync( uint offset, uint count );
    }
}
