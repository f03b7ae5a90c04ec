/*
 * Blocking and Task-returning forms of one call; the byte delay limits secondsUntilDeepSleep to
 * 0–255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnterDeepSleepCommand
    {
        void EnterDeepSleep(byte secondsUntilDeepSleep);
        Task EnterDeepSleepAsync(byte secondsUntilDeepSleep);
    }
}
