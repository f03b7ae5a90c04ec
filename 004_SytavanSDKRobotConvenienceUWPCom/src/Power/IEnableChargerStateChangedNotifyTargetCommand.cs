/*
 * Mirrors IEnableChargerStateChangedNotifyCommand with a trailing byte targetId, limited to values
 * 0 through 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableChargerStateChangedNotifyTargetCommand
    {
        void EnableChargerStateChangedNotify(bool isEnabled, byte targetId);
        Task EnableChargerStateChangedNotifyAsync(bool isEnabled, byte targetId);
    }
}
