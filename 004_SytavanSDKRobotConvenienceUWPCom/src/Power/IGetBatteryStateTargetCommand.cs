/*
 * Same pair as IGetBatteryStateCommand, taking a byte targetId (0–255).
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryStateTargetCommand
    {
        void GetBatteryState(byte targetId);
        Task GetBatteryStateAsync(byte targetId);
    }
}
