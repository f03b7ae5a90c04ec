/*
 * Same uint pin and GpioPullConfigs arguments as the untargeted call, with a trailing byte
 * targetId on each form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface ISetPinAsGpioInputTargetCommand
    {
        void SetPinAsGpioInput(uint pin, GpioPullConfigs pullConfig, byte targetId);
        Task SetPinAsGpioInputAsync(uint pin, GpioPullConfigs pullConfig, byte targetId);
    }
}
