/*
 * Declares a parameterless query as both a blocking void method and an awaitable Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IGetAllUpdatableProcessorsCommand
    {
        void GetAllUpdatableProcessors();
        Task GetAllUpdatableProcessorsAsync();
    }
}
