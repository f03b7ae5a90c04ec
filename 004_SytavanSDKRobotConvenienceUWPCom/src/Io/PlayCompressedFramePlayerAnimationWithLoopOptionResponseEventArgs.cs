/*
 * Holds only the response status of the looping play-animation request; the private setter keeps
 * it fixed after construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class PlayCompressedFramePlayerAnimationWithLoopOptionResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public PlayCompressedFramePlayerAnimationWithLoopOptionResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
