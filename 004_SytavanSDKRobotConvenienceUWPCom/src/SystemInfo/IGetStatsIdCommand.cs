/*
 * A StatsId request in void and awaitable Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetStatsIdCommand {
        void GetStatsId();
        Task GetStatsIdAsync();
    }
}
