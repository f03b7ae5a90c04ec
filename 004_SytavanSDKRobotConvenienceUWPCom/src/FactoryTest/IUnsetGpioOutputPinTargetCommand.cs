/*
 * Adds a byte targetId after the uint pin on both the void method and the Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IUnsetGpioOutputPinTargetCommand
    {
        void UnsetGpioOutputPin(uint pin, byte targetId);
        Task UnsetGpioOutputPinAsync(uint pin, byte targetId);
    }
}
