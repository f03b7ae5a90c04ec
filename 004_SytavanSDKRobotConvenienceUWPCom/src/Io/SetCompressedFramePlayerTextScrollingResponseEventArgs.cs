/*
 * Holds only the status of a text-scrolling reply, without the reason code that the notify variant
 * carries.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SetCompressedFramePlayerTextScrollingResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SetCompressedFramePlayerTextScrollingResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
