/*
 * Pairs a public EventHandler event with an internal one-method callback. Both are typed on the
 * delete-all response args class, so the data the callback receives has the same shape as what
 * subscribers see.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IDeleteAllCompressedFramePlayerAnimationsAndFramesResponse
    {
        event EventHandler<DeleteAllCompressedFramePlayerAnimationsAndFramesResponseEventArgs> DeleteAllCompressedFramePlayerAnimationsAndFramesResponseHandler;
    }

    internal interface IOnDeleteAllCompressedFramePlayerAnimationsAndFramesResponse
    {
        void OnDeleteAllCompressedFramePlayerAnimationsAndFramesResponse(DeleteAllCompressedFramePlayerAnimationsAndFramesResponseEventArgs args);
    }
}
