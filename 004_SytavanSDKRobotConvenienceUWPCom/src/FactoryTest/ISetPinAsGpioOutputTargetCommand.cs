/*
 * Adds a byte targetId after the uint pin and the bool initialPinState on both the void and the
 * Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface ISetPinAsGpioOutputTargetCommand
    {
        void SetPinAsGpioOutput(uint pin, bool initialPinState, byte targetId);
        Task SetPinAsGpioOutputAsync(uint pin, bool initialPinState, byte targetId);
    }
}
