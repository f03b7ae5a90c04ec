/*
 * Event data holding only the response status for resetting a compressed frame player animation,
 * fixed at construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class ResetCompressedFramePlayerAnimationResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public ResetCompressedFramePlayerAnimationResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
