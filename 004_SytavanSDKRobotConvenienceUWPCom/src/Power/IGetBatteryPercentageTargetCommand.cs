/*
 * Same pair as IGetBatteryPercentageCommand, taking only a byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryPercentageTargetCommand
    {
        void GetBatteryPercentage(byte targetId);
        Task GetBatteryPercentageAsync(byte targetId);
    }
}
