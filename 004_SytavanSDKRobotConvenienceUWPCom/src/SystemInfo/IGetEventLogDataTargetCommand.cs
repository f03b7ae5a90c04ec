/*
 * A windowed event log request for one target: offset and count come first and the byte targetId
 * last.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetEventLogDataTargetCommand {
        void GetEventLogData( uint offset, uint count, byte targetId );
        Task GetEventLogDataAsync( uint offset, uint count, byte targetId );
    }
}
