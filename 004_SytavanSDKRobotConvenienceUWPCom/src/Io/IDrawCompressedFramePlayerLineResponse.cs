/*
 * Pairs a public EventHandler event with an internal callback. Both use the line response args
 * type, so each side handles the same payload shape.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IDrawCompressedFramePlayerLineResponse
    {
        event EventHandler<DrawCompressedFramePlayerLineResponseEventArgs> DrawCompressedFramePlayerLineResponseHandler;
    }

    internal interface IOnDrawCompressedFramePlayerLineResponse
    {
        void OnDrawCompressedFramePlayerLineResponse(DrawCompressedFramePlayerLineResponseEventArgs args);
    }
}
