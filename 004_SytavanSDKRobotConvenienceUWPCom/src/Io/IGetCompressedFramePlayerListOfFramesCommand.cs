/*
 * Declares a parameterless frame-list query as both a blocking void method and an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetCompressedFramePlayerListOfFramesCommand
    {
        void GetCompressedFramePlayerListOfFrames();
        Task GetCompressedFramePlayerListOfFramesAsync();
    }
}
