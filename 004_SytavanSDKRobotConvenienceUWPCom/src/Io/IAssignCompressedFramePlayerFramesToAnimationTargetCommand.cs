/*
 * Same three arguments as the untargeted call: a byte animation index, a ushort start frame and a
 * ushort index array. A byte targetId is appended last on both forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IAssignCompressedFramePlayerFramesToAnimationTargetCommand
    {
        void AssignCompressedFramePlayerFramesToAnimation(byte animationIndex, ushort startFrameIndex, ushort[] frameIndices, byte targetId);
        Task AssignCompressedFramePlayerFramesToAnimationAsync(byte animationIndex, ushort startFrameIndex, ushort[] frameIndices, byte targetId);
    }
}
