/*
 * Both forms take a pin number as a uint, so pin values up to 4294967295 are representable.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IReadGpioInputCommand
    {
        void ReadGpioInput(uint pin);
        Task ReadGpioInputAsync(uint pin);
    }
}
