/*
 * Takes a float start and a float ending frequency, a byte volume from 0 to 255, and a ushort
 * durationMs of at most 65535 ms, on both forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IPlayFrequencySweepCommand
    {
        void PlayFrequencySweep(float startFrequency, float endingFrequency, byte volume, ushort durationMs);
        Task PlayFrequencySweepAsync(float startFrequency, float endingFrequency, byte volume, ushort durationMs);
    }
}
