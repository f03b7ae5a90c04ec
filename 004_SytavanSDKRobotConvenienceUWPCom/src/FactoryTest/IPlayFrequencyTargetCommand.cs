/*
 * Adds a byte targetId after frequency, volume and durationMs. The durationMs value is still a
 * ushort, so one call lasts at most 65535 ms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IPlayFrequencyTargetCommand
    {
        void PlayFrequency(float frequency, byte volume, ushort durationMs, byte targetId);
        Task PlayFrequencyAsync(float frequency, byte volume, ushort durationMs, byte targetId);
    }
}
