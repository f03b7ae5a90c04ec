/*
 * Holds just the status returned for a resume-animation request, assigned in the constructor with
 * a private setter.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class ResumeCompressedFramePlayerAnimationResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public ResumeCompressedFramePlayerAnimationResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
