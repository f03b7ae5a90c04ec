/*
 * Declares a parameterless status request as both a void method and a Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IGetFactoryModeStatusCommand
    {
        void GetFactoryModeStatus();
        Task GetFactoryModeStatusAsync();
    }
}
