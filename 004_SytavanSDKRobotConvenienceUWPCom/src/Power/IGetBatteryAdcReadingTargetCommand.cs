/*
 * Same pair as IGetBatteryAdcReadingCommand, taking only a byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryAdcReadingTargetCommand
    {
        void GetBatteryAdcReading(byte targetId);
        Task GetBatteryAdcReadingAsync(byte targetId);
    }
}
