/*
 * A secondary MCU bootloader version request, offered as a void call and as an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSecondaryMcuBootloaderVersionCommand {
        void GetSecondaryMcuBootloaderVersion();
        Task GetSecondaryMcuBootloaderVersionAsync();
    }
}
