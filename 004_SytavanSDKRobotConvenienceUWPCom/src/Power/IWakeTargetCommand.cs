/*
 * Same pair as IWakeCommand, taking only a byte targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IWakeTargetCommand
    {
        void Wake(byte targetId);
        Task WakeAsync(byte targetId);
    }
}
