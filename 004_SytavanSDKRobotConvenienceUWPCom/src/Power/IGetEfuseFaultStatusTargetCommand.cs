/*
 * Same pair as IGetEfuseFaultStatusCommand; the EfuseIds value comes first and a byte targetId
 * (0–255) comes last.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetEfuseFaultStatusTargetCommand
    {
        void GetEfuseFaultStatus(EfuseIds efuseId, byte targetId);
        Task GetEfuseFaultStatusAsync(EfuseIds efuseId, byte targetId);
    }
}
