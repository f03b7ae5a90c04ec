/*
 * Blocking and Task-returning forms of one call with no arguments.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageCommand
    {
        void GetBatteryVoltage();
        Task GetBatteryVoltageAsync();
    }
}
