/*
 * Takes a byte volume from 0 to 255 and a ushort durationMs of at most 65535 ms, in void and Task
 * forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IPlayWhiteNoiseCommand
    {
        void PlayWhiteNoise(byte volume, ushort durationMs);
        Task PlayWhiteNoiseAsync(byte volume, ushort durationMs);
    }
}
