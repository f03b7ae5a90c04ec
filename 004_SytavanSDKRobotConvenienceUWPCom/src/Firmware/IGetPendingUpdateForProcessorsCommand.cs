/*
 * Declares a parameterless query in two forms, a blocking void call and an awaitable Task call.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IGetPendingUpdateForProcessorsCommand
    {
        void GetPendingUpdateForProcessors();
        Task GetPendingUpdateForProcessorsAsync();
    }
}
