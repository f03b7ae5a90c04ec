/*
 * Takes a uint pin plus a GpioPullConfigs enum value, so callers pass a named pull setting rather
 * than a raw number.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface ISetPinAsGpioInputCommand
    {
        void SetPinAsGpioInput(uint pin, GpioPullConfigs pullConfig);
        Task SetPinAsGpioInputAsync(uint pin, GpioPullConfigs pullConfig);
    }
}
