/*
 * Takes only a byte targetId, on both the blocking void form and the awaitable Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetActiveColorPaletteTargetCommand
    {
        void GetActiveColorPalette(byte targetId);
        Task GetActiveColorPaletteAsync(byte targetId);
    }
}
