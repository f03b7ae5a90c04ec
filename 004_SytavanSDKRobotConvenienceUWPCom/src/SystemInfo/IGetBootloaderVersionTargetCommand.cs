/*
 * A bootloader version request addressed to a byte targetId, with void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetBootloaderVersionTargetCommand {
        void GetBootloaderVersion( byte targetId );
        Task GetBootloaderVersionAsync( byte targetId );
    }
}
