/*
 * Declares a parameterless version query as both a void method and a Task-returning method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IGetVersionForUpdatableProcessorsCommand
    {
        void GetVersionForUpdatableProcessors();
        Task GetVersionForUpdatableProcessorsAsync();
    }
}
