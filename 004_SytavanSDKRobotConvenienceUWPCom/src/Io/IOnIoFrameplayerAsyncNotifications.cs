/*
 * Event-argument types that deliver compressed frame player outcomes to subscribers. Each one
 * wraps an IResponseStatus supplied by whoever raises the event. The animation-complete
 * notification also carries one completion byte. Every property is assigned only in its
 * constructor and has a private setter, so code that receives an instance cannot change it.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public sealed class AssignCompressedFramePlayerFramesToAnimationResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public AssignCompressedFramePlayerFramesToAnimationResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
    /// <summary>
    /// Unlike the other types in this file, this one adds CompleteEvent. The constructor takes the
    /// status first and the byte second, and stores the byte as given without checking its value.
    /// </summary>
    public sealed class CompressedFramePlayerAnimationCompleteNotifyEventArgs : EventArgs
    {
        public byte CompleteEvent { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public CompressedFramePlayerAnimationCompleteNotifyEventArgs(IResponseStatus responseStatus, byte completeEvent)
        {
            this.CompleteEvent = completeEvent;
            this.ResponseStatus = responseStatus;
        }
    }
    public sealed class DeleteAllCompressedFramePlayerAnimationsAndFramesResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public DeleteAllCompressedFramePlayerAnimationsAndFramesResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
    public sealed class DrawCompressedFramePlayerFillResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public DrawCompressedFramePlayerFillResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
    public sealed class DrawCompressedFramePlayerLineResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public DrawCompressedFramePlayerLineResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
}
