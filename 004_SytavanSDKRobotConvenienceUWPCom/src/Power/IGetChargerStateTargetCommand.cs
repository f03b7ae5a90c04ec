/*
 * Same pair as IGetChargerStateCommand, taking a byte targetId (0–255).
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetChargerStateTargetCommand
    {
        void GetChargerState(byte targetId);
        Task GetChargerStateAsync(byte targetId);
    }
}
