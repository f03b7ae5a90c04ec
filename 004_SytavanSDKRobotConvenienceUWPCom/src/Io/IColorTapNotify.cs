/*
 * Pairs a public event with an internal one-method callback, both typed on the color-tap notify
 * args class.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IColorTapNotify
    {
        event EventHandler<ColorTapNotifyEventArgs> ColorTapNotifyHandler;
    }

    internal interface IOnColorTapNotify
    {
        void OnColorTapNotify(ColorTapNotifyEventArgs args);
    }
}
