/*
 * Takes only a uint pin, in both a void form and a Task-returning form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IUnsetGpioOutputPinCommand
    {
        void UnsetGpioOutputPin(uint pin);
        Task UnsetGpioOutputPinAsync(uint pin);
    }
}
