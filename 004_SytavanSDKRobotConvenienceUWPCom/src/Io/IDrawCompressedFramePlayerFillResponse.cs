/*
 * A public event interface and an internal callback interface are joined by the fill response args
 * type. The callback's argument therefore has the same shape as the event payload.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IDrawCompressedFramePlayerFillResponse
    {
        event EventHandler<DrawCompressedFramePlayerFillResponseEventArgs> DrawCompressedFramePlayerFillResponseHandler;
    }

    internal interface IOnDrawCompressedFramePlayerFillResponse
    {
        void OnDrawCompressedFramePlayerFillResponse(DrawCompressedFramePlayerFillResponseEventArgs args);
    }
}
