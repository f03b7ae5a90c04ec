/*
 * A public event interface and an internal callback interface share the animation-complete notify
 * args type. The callback's payload therefore has the same shape as what event subscribers
 * receive.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface ICompressedFramePlayerAnimationCompleteNotify
    {
        event EventHandler<CompressedFramePlayerAnimationCompleteNotifyEventArgs> CompressedFramePlayerAnimationCompleteNotifyHandler;
    }

    internal interface IOnCompressedFramePlayerAnimationCompleteNotify
    {
        void OnCompressedFramePlayerAnimationCompleteNotify(CompressedFramePlayerAnimationCompleteNotifyEventArgs args);
    }
}
