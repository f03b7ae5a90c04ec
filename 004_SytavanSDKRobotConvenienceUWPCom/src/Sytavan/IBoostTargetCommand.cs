/*
 * Boost with time and heading as in the untargeted form, followed by a targetId byte.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    public interface IBoostTargetCommand
    {
        void Boost(byte time, short heading, byte targetId);
        Task BoostAsync(byte time, short heading, byte targetId);
    }
}
