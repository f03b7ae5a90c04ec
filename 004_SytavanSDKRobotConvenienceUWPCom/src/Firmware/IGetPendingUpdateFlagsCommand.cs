/*
 * Declares a parameterless flags query as both a void method and a Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IGetPendingUpdateFlagsCommand
    {
        void GetPendingUpdateFlags();
        Task GetPendingUpdateFlagsAsync();
    }
}
