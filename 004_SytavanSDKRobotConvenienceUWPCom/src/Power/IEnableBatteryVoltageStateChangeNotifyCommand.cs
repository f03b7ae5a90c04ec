/*
 * Declares blocking and Task-returning forms of one call, each taking a single isEnabled flag.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableBatteryVoltageStateChangeNotifyCommand
    {
        void EnableBatteryVoltageStateChangeNotify(bool isEnabled);
        Task EnableBatteryVoltageStateChangeNotifyAsync(bool isEnabled);
    }
}
