/*
 * Mirrors IEnableBatteryVoltageStateChangeNotifyCommand but adds a trailing byte targetId, which
 * is limited to 0 through 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableBatteryVoltageStateChangeNotifyTargetCommand
    {
        void EnableBatteryVoltageStateChangeNotify(bool isEnabled, byte targetId);
        Task EnableBatteryVoltageStateChangeNotifyAsync(bool isEnabled, byte targetId);
    }
}
