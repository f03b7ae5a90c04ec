/*
 * Blocking and Task-returning forms of one call that take an EfuseIds value.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetEfuseFaultStatusCommand
    {
        void GetEfuseFaultStatus(EfuseIds efuseId);
        Task GetEfuseFaultStatusAsync(EfuseIds efuseId);
    }
}
