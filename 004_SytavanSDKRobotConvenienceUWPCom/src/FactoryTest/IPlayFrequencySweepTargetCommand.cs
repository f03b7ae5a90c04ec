/*
 * The same four sweep parameters, start and ending frequency, volume and duration, keep their
 * order, and a byte targetId is appended last on both the void form and the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IPlayFrequencySweepTargetCommand
    {
        void PlayFrequencySweep(float startFrequency, float endingFrequency, byte volume, ushort durationMs, byte targetId);
        Task PlayFrequencySweepAsync(float startFrequency, float endingFrequency, byte volume, ushort durationMs, byte targetId);
    }
}
