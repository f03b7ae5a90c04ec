/*
 * Declares a parameterless query in two forms, a void call and a Task call.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IGetCurrentApplicationIdCommand
    {
        void GetCurrentApplicationId();
        Task GetCurrentApplicationIdAsync();
    }
}
