/*
 * Same uint pin and bool pinState as the untargeted write, with a byte targetId appended on each
 * form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IWriteGpioOutputTargetCommand
    {
        void WriteGpioOutput(uint pin, bool pinState, byte targetId);
        Task WriteGpioOutputAsync(uint pin, bool pinState, byte targetId);
    }
}
