/*
 * Same pair as IGetBatteryVoltageInVoltsCommand; the reading type comes first and a byte targetId
 * (0–255) comes last.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageInVoltsTargetCommand
    {
        void GetBatteryVoltageInVolts(BatteryVoltageReadingTypes readingType, byte targetId);
        Task GetBatteryVoltageInVoltsAsync(BatteryVoltageReadingTypes readingType, byte targetId);
    }
}
