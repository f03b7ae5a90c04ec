/*
 * Keeps the volume byte and the durationMs ushort of the untargeted call, then adds a byte
 * targetId on each form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IPlayWhiteNoiseTargetCommand
    {
        void PlayWhiteNoise(byte volume, ushort durationMs, byte targetId);
        Task PlayWhiteNoiseAsync(byte volume, ushort durationMs, byte targetId);
    }
}
