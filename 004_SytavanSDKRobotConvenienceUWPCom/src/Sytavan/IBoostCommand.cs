/*
 * Boost command that takes a byte time (0–255) and a short heading, in void and awaitable Task
 * forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    public interface IBoostCommand
    {
        void Boost(byte time, short heading);
        Task BoostAsync(byte time, short heading);
    }
}
