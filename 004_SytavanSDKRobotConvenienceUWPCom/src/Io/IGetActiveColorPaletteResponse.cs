/*
 * Pairs a public EventHandler event with an internal callback. Both are typed on the
 * active-palette response args, so each side sees one payload shape.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetActiveColorPaletteResponse
    {
        event EventHandler<GetActiveColorPaletteResponseEventArgs> GetActiveColorPaletteResponseHandler;
    }

    internal interface IOnGetActiveColorPaletteResponse
    {
        void OnGetActiveColorPaletteResponse(GetActiveColorPaletteResponseEventArgs args);
    }
}
