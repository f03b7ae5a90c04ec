/*
 * Same parameterless query as the untargeted form, but each of the two methods takes a byte
 * targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetCompressedFramePlayerFrameInfoTypeTargetCommand
    {
        void GetCompressedFramePlayerFrameInfoType(byte targetId);
        Task GetCompressedFramePlayerFrameInfoTypeAsync(byte targetId);
    }
}
