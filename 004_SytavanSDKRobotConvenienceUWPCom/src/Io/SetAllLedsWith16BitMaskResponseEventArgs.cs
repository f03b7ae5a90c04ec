/*
 * Holds only the response status for setting all LEDs with a 16-bit mask, fixed at construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SetAllLedsWith16BitMaskResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SetAllLedsWith16BitMaskResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
