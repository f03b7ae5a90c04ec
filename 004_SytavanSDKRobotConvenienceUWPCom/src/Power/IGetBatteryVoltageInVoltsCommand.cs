/*
 * Blocking and Task-returning forms of one call; the BatteryVoltageReadingTypes argument picks one
 * of four calibration and filtering mixes.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageInVoltsCommand
    {
        void GetBatteryVoltageInVolts(BatteryVoltageReadingTypes readingType);
        Task GetBatteryVoltageInVoltsAsync(BatteryVoltageReadingTypes readingType);
    }
}
