/*
 * Holds only the response status for setting the compressed frame player frame rotation, assigned
 * at construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SetCompressedFramePlayerFrameRotationResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SetCompressedFramePlayerFrameRotationResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
