/*
 * Takes a uint pin and a bool initialPinState, offered as both a void method and a Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface ISetPinAsGpioOutputCommand
    {
        void SetPinAsGpioOutput(uint pin, bool initialPinState);
        Task SetPinAsGpioOutputAsync(uint pin, bool initialPinState);
    }
}
