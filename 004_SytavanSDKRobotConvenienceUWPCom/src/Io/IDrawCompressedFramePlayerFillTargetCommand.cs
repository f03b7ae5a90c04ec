/*
 * The seven bytes of the untargeted fill keep their order: start x, start y, end x, end y, red,
 * green and blue. A byte targetId is added as the eighth argument on both forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IDrawCompressedFramePlayerFillTargetCommand
    {
        void DrawCompressedFramePlayerFill(byte startXLocation, byte startYLocation, byte endXLocation, byte endYLocation, byte red, byte green, byte blue, byte targetId);
        Task DrawCompressedFramePlayerFillAsync(byte startXLocation, byte startYLocation, byte endXLocation, byte endYLocation, byte red, byte green, byte blue, byte targetId);
    }
}
