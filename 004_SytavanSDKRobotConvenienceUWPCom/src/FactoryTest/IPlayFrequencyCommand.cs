/*
 * Takes a float frequency, a byte volume from 0 to 255, and a ushort durationMs, which caps one
 * call at 65535 ms, about 65.5 seconds.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IPlayFrequencyCommand
    {
        void PlayFrequency(float frequency, byte volume, ushort durationMs);
        Task PlayFrequencyAsync(float frequency, byte volume, ushort durationMs);
    }
}
