/*
 * Declares the public event first and the internal callback second. Both use the frame-assignment
 * response args type, so what the callback receives has the same shape as what subscribers get.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IAssignCompressedFramePlayerFramesToAnimationResponse
    {
        event EventHandler<AssignCompressedFramePlayerFramesToAnimationResponseEventArgs> AssignCompressedFramePlayerFramesToAnimationResponseHandler;
    }

    internal interface IOnAssignCompressedFramePlayerFramesToAnimationResponse
    {
        void OnAssignCompressedFramePlayerFramesToAnimationResponse(AssignCompressedFramePlayerFramesToAnimationResponseEventArgs args);
    }
}
