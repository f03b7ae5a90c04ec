/*
 * Same pair as IForceBatteryRefreshCommand, taking only a byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IForceBatteryRefreshTargetCommand
    {
        void ForceBatteryRefresh(byte targetId);
        Task ForceBatteryRefreshAsync(byte targetId);
    }
}
