/*
 * Declares a parameterless call as both a void method and a Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IExitFactoryModeCommand
    {
        void ExitFactoryMode();
        Task ExitFactoryModeAsync();
    }
}
