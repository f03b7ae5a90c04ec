/*
 * Takes one bool, enableUnrestrictedMode, on both the blocking void form and the awaitable Task
 * form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface ISetUnrestrictedModeCommand
    {
        void SetUnrestrictedMode(bool enableUnrestrictedMode);
        Task SetUnrestrictedModeAsync(bool enableUnrestrictedMode);
    }
}
