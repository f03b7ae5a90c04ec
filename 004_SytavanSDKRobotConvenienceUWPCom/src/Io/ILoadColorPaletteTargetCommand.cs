/*
 * Same enum palette index as the untargeted call, followed by a byte targetId on both the void
 * method and the Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface ILoadColorPaletteTargetCommand
    {
        void LoadColorPalette(GarvoviaColorPaletteIndicies paletteIndex, byte targetId);
        Task LoadColorPaletteAsync(GarvoviaColorPaletteIndicies paletteIndex, byte targetId);
    }
}
