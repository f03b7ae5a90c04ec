/*
 * Pairs a status with a TextScrollingReasonCodes value; unlike the text-scrolling response args it
 * carries a reason, and both values are set once in the constructor without any range check on the
 * enum.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SetCompressedFramePlayerTextScrollingNotifyEventArgs : System.EventArgs {
        public TextScrollingReasonCodes TextScrollingReason { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SetCompressedFramePlayerTextScrollingNotifyEventArgs(API.IResponseStatus responseStatus, TextScrollingReasonCodes textScrollingReason) {
            TextScrollingReason = textScrollingReason;
            ResponseStatus = responseStatus;
        }
    }
}
