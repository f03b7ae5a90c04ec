/*
 * A targeted jump: the ApplicationIndexes value picks Bootloader or MainApplication, and the byte
 * targetId picks the target that gets the request.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IJumpToProcessorApplicationTargetCommand {
        void JumpToProcessorApplication( ApplicationIndexes applicationIndex, byte targetId );
        Task JumpToProcessorApplicationAsync( ApplicationIndexes applicationIndex, byte targetId );
    }
}
