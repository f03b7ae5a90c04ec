/*
 * Takes the uint pin followed by a byte targetId on both the void form and the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IReadGpioInputTargetCommand
    {
        void ReadGpioInput(uint pin, byte targetId);
        Task ReadGpioInputAsync(uint pin, byte targetId);
    }
}
