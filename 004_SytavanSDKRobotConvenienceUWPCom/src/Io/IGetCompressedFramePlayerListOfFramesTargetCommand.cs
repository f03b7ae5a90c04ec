/*
 * Same parameterless query as the untargeted form, with a byte targetId added to each of the two
 * methods.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetCompressedFramePlayerListOfFramesTargetCommand
    {
        void GetCompressedFramePlayerListOfFrames(byte targetId);
        Task GetCompressedFramePlayerListOfFramesAsync(byte targetId);
    }
}
