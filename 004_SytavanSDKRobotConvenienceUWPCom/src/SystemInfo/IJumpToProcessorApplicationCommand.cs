/*
 * A jump request that names its destination with ApplicationIndexes, Bootloader 0x00 or
 * MainApplication 0x01, as a void call or a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IJumpToProcessorApplicationCommand {
        void JumpToProcessorApplication( ApplicationIndexes applicationIndex );
        Task JumpToProcessorApplicationAsync( ApplicationIndexes applicationIndex );
    }
}
