/*
 * Same pair as IEnableEfuseCommand, with a trailing byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableEfuseTargetCommand
    {
        void EnableEfuse(EfuseIds efuseId, byte targetId);
        Task EnableEfuseAsync(EfuseIds efuseId, byte targetId);
    }
}
