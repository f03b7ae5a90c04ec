/*
 * Offers one call as both a void method and a Task method, each taking a 32-bit unsigned
 * securityResponse value.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IEnterFactoryModeCommand
    {
        void EnterFactoryMode(uint securityResponse);
        Task EnterFactoryModeAsync(uint securityResponse);
    }
}
