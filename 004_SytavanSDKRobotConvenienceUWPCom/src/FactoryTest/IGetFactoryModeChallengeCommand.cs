/*
 * Declares a parameterless request in two forms, a blocking void call and an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IGetFactoryModeChallengeCommand
    {
        void GetFactoryModeChallenge();
        Task GetFactoryModeChallengeAsync();
    }
}
