/*
 * Same pair as IGetCurrentSenseAmplifierCurrentCommand; the AmplifierIds value comes first and a
 * byte targetId (0–255) comes last.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetCurrentSenseAmplifierCurrentTargetCommand
    {
        void GetCurrentSenseAmplifierCurrent(AmplifierIds amplifierId, byte targetId);
        Task GetCurrentSenseAmplifierCurrentAsync(AmplifierIds amplifierId, byte targetId);
    }
}
