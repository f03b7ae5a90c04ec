/*
 * A StatsId request addressed to a byte targetId, as a void call or a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetStatsIdTargetCommand {
        void GetStatsId( byte targetId );
        Task GetStatsIdAsync( byte targetId );
    }
}
