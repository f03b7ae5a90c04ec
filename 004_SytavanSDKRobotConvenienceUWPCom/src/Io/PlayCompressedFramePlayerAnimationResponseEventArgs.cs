/*
 * Event data carrying only the response status for playing a compressed frame player animation,
 * set at construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class PlayCompressedFramePlayerAnimationResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public PlayCompressedFramePlayerAnimationResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
