/*
 * Same pair as IEnableBatteryStateChangedNotifyCommand plus a trailing byte targetId, so a target
 * number runs from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableBatteryStateChangedNotifyTargetCommand
    {
        void EnableBatteryStateChangedNotify(bool isEnabled, byte targetId);
        Task EnableBatteryStateChangedNotifyAsync(bool isEnabled, byte targetId);
    }
}
