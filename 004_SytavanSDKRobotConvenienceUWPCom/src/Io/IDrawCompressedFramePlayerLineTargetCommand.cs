/*
 * The seven line bytes stay in order, start x, start y, end x, end y, then red, green and blue. A
 * byte targetId is added as the eighth argument on both the void form and the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IDrawCompressedFramePlayerLineTargetCommand
    {
        void DrawCompressedFramePlayerLine(byte startXLocation, byte startYLocation, byte endXLocation, byte endYLocation, byte red, byte green, byte blue, byte targetId);
        Task DrawCompressedFramePlayerLineAsync(byte startXLocation, byte startYLocation, byte endXLocation, byte endYLocation, byte red, byte green, byte blue, byte targetId);
    }
}
