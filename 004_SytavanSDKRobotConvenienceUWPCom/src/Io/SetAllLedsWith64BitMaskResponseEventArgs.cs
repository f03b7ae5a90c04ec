/*
 * Holds only the status for the 64-bit mask variant of setting all LEDs, assigned at construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SetAllLedsWith64BitMaskResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SetAllLedsWith64BitMaskResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
