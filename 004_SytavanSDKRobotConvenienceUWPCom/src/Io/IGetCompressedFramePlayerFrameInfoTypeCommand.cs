/*
 * Declares a parameterless frame-info-type query as both a blocking void method and an awaitable
 * Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetCompressedFramePlayerFrameInfoTypeCommand
    {
        void GetCompressedFramePlayerFrameInfoType();
        Task GetCompressedFramePlayerFrameInfoTypeAsync();
    }
}
