/*
 * Carries only the status of a set-active-color-palette reply, assigned once in the constructor.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SetActiveColorPaletteResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SetActiveColorPaletteResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
