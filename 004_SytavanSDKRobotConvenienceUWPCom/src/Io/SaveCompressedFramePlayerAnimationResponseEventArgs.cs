/*
 * Carries the response status and a single-byte animation index, so an index above 255 cannot be
 * represented; both values are fixed at construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SaveCompressedFramePlayerAnimationResponseEventArgs : System.EventArgs {
        public byte AnimationIndex { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SaveCompressedFramePlayerAnimationResponseEventArgs(API.IResponseStatus responseStatus, byte animationIndex) {
            AnimationIndex = animationIndex;
            ResponseStatus = responseStatus;
        }
    }
}
