/*
 * Blocking and Task-returning forms of one call that take an AmplifierIds value; neither method
 * returns a result directly.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetCurrentSenseAmplifierCurrentCommand
    {
        void GetCurrentSenseAmplifierCurrent(AmplifierIds amplifierId);
        Task GetCurrentSenseAmplifierCurrentAsync(AmplifierIds amplifierId);
    }
}
