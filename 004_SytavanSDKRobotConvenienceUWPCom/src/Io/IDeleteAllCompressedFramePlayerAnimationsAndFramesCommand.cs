/*
 * Declares a parameterless delete-all request as both a blocking void method and an awaitable Task
 * method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IDeleteAllCompressedFramePlayerAnimationsAndFramesCommand
    {
        void DeleteAllCompressedFramePlayerAnimationsAndFrames();
        Task DeleteAllCompressedFramePlayerAnimationsAndFramesAsync();
    }
}
