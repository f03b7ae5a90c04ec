/*
 * Same pair as IEnterDeepSleepCommand; both bytes are 0–255, with the delay first and targetId
 * last.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnterDeepSleepTargetCommand
    {
        void EnterDeepSleep(byte secondsUntilDeepSleep, byte targetId);
        Task EnterDeepSleepAsync(byte secondsUntilDeepSleep, byte targetId);
    }
}
