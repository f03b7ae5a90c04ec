/*
 * Takes only a uint pin, offered as both a void method and a Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IUnsetGpioInputPinCommand
    {
        void UnsetGpioInputPin(uint pin);
        Task UnsetGpioInputPinAsync(uint pin);
    }
}
