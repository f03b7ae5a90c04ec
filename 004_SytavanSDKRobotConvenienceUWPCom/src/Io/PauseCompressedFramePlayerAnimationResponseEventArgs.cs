/*
 * Event data for a pause-animation reply that holds only the response status, fixed when
 * constructed.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class PauseCompressedFramePlayerAnimationResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public PauseCompressedFramePlayerAnimationResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
