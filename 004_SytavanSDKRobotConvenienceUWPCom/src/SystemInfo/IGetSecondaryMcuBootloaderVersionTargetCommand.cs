/*
 * A secondary MCU bootloader version request addressed to a byte targetId, with void and Task
 * overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSecondaryMcuBootloaderVersionTargetCommand {
        void GetSecondaryMcuBootloaderVersion( byte targetId );
        Task GetSecondaryMcuBootloaderVersionAsync( byte targetId );
    }
}
