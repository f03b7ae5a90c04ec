/*
 * Wraps the response status of a play-frame request, assigned once in the constructor and
 * read-only afterwards.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class PlayCompressedFramePlayerFrameResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public PlayCompressedFramePlayerFrameResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
