/*
 * Declares two forms of one call taking an isEnabled flag: one blocks, and the other returns a
 * Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableBatteryStateChangedNotifyCommand
    {
        void EnableBatteryStateChangedNotify(bool isEnabled);
        Task EnableBatteryStateChangedNotifyAsync(bool isEnabled);
    }
}
