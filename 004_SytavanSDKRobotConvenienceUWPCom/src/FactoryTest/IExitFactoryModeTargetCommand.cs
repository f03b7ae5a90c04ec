/*
 * Takes only a byte targetId on both the synchronous form and the Task form of the call.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IExitFactoryModeTargetCommand
    {
        void ExitFactoryMode(byte targetId);
        Task ExitFactoryModeAsync(byte targetId);
    }
}
