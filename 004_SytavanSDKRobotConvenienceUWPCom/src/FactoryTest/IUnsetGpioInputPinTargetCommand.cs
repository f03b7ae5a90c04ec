/*
 * Takes the uint pin plus a trailing byte targetId on both the synchronous and the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IUnsetGpioInputPinTargetCommand
    {
        void UnsetGpioInputPin(uint pin, byte targetId);
        Task UnsetGpioInputPinAsync(uint pin, byte targetId);
    }
}
