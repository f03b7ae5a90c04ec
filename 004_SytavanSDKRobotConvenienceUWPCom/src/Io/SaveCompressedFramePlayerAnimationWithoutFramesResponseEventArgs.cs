/*
 * Holds the response status and a byte array named SavedAnimations; the array is stored by
 * reference as passed, so later changes to it by the caller show through the property.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SaveCompressedFramePlayerAnimationWithoutFramesResponseEventArgs : System.EventArgs {
        public byte[] SavedAnimations { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SaveCompressedFramePlayerAnimationWithoutFramesResponseEventArgs(API.IResponseStatus responseStatus, byte[] savedAnimations) {
            SavedAnimations = savedAnimations;
            ResponseStatus = responseStatus;
        }
    }
}
