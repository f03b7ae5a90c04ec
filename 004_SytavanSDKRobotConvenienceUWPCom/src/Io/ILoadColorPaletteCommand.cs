/*
 * Takes a palette index as the GarvoviaColorPaletteIndicies enum rather than a raw number, on both
 * the void and the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface ILoadColorPaletteCommand
    {
        void LoadColorPalette(GarvoviaColorPaletteIndicies paletteIndex);
        Task LoadColorPaletteAsync(GarvoviaColorPaletteIndicies paletteIndex);
    }
}
