/*
 * Same parameterless delete-all request as the untargeted form, but each of the two methods takes
 * a byte targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IDeleteAllCompressedFramePlayerAnimationsAndFramesTargetCommand
    {
        void DeleteAllCompressedFramePlayerAnimationsAndFrames(byte targetId);
        Task DeleteAllCompressedFramePlayerAnimationsAndFramesAsync(byte targetId);
    }
}
