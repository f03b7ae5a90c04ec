/*
 * Same request as the untargeted form, with a byte targetId as the only argument on both the void
 * and the Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IGetFactoryModeChallengeTargetCommand
    {
        void GetFactoryModeChallenge(byte targetId);
        Task GetFactoryModeChallengeAsync(byte targetId);
    }
}
