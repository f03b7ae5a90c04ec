/*
 * Takes start and end x and y coordinates plus red, green and blue components, each a byte from 0
 * to 255. The argument layout is identical to the fill call.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IDrawCompressedFramePlayerLineCommand
    {
        void DrawCompressedFramePlayerLine(byte startXLocation, byte startYLocation, byte endXLocation, byte endYLocation, byte red, byte green, byte blue);
        Task DrawCompressedFramePlayerLineAsync(byte startXLocation, byte startYLocation, byte endXLocation, byte endYLocation, byte red, byte green, byte blue);
    }
}
