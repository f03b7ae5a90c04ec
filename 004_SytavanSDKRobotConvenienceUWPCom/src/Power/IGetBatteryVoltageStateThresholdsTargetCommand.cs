/*
 * Same pair as IGetBatteryVoltageStateThresholdsCommand, taking only a byte targetId, which ranges
 * from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageStateThresholdsTargetCommand
    {
        void GetBatteryVoltageStateThresholds(byte targetId);
        Task GetBatteryVoltageStateThresholdsAsync(byte targetId);
    }
}
