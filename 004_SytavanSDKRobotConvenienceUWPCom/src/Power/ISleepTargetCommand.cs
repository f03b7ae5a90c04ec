/*
 * Same pair as ISleepCommand, taking only a byte targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface ISleepTargetCommand {
        void Sleep(byte targetId);
        Task SleepAsync(byte targetId);
    }
}
