/*
 * Takes a uint pin and a bool pinState, offered as both a void call and a Task call.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IWriteGpioOutputCommand
    {
        void WriteGpioOutput(uint pin, bool pinState);
        Task WriteGpioOutputAsync(uint pin, bool pinState);
    }
}
