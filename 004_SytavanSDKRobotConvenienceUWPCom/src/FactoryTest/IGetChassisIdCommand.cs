/*
 * Declares a parameterless request as both a void method and a Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IGetChassisIdCommand
    {
        void GetChassisId();
        Task GetChassisIdAsync();
    }
}
