/*
 * Takes start and end x and y coordinates and red, green and blue components, all bytes from 0 to
 * 255. Nothing here orders start before end, so a caller may pass them in either order.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IDrawCompressedFramePlayerFillCommand
    {
        void DrawCompressedFramePlayerFill(byte startXLocation, byte startYLocation, byte endXLocation, byte endYLocation, byte red, byte green, byte blue);
        Task DrawCompressedFramePlayerFillAsync(byte startXLocation, byte startYLocation, byte endXLocation, byte endYLocation, byte red, byte green, byte blue);
    }
}
