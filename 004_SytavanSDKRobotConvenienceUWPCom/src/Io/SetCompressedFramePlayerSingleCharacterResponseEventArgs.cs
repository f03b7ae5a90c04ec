/*
 * Carries just the response status of a single-character request, with a private setter keeping it
 * fixed after construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SetCompressedFramePlayerSingleCharacterResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SetCompressedFramePlayerSingleCharacterResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
