/*
 * Blocking and Task-returning forms of one call that takes no arguments and returns no value
 * directly.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageStateThresholdsCommand
    {
        void GetBatteryVoltageStateThresholds();
        Task GetBatteryVoltageStateThresholdsAsync();
    }
}
