/*
 * Same bool flag as the untargeted call, with a byte targetId appended on both the void and the
 * Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface ISetUnrestrictedModeTargetCommand
    {
        void SetUnrestrictedMode(bool enableUnrestrictedMode, byte targetId);
        Task SetUnrestrictedModeAsync(bool enableUnrestrictedMode, byte targetId);
    }
}
