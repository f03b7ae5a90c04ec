/*
 * Takes a byte animationIndex (0 to 255), a ushort startFrameIndex and a ushort array of frame
 * indices. Both the start index and each array entry can range from 0 to 65535.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IAssignCompressedFramePlayerFramesToAnimationCommand
    {
        void AssignCompressedFramePlayerFramesToAnimation(byte animationIndex, ushort startFrameIndex, ushort[] frameIndices);
        Task AssignCompressedFramePlayerFramesToAnimationAsync(byte animationIndex, ushort startFrameIndex, ushort[] frameIndices);
    }
}
