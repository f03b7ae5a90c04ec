/*
 * Blocking and Task-returning forms of one call that takes an EfuseIds value.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IEnableEfuseCommand
    {
        void EnableEfuse(EfuseIds efuseId);
        Task EnableEfuseAsync(EfuseIds efuseId);
    }
}
