/*
 * Holds just the response status for overriding compressed frame player animation global settings,
 * assigned once at construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class OverrideCompressedFramePlayerAnimationGlobalSettingsResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public OverrideCompressedFramePlayerAnimationGlobalSettingsResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
