/*
 * Declares only a public event carrying the load-palette response args.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface ILoadColorPaletteResponse
    {
        event EventHandler<LoadColorPaletteResponseEventArgs> LoadColorPaletteResponseHandler;
    }
}
