/*
 * Carries only the response status for setting all LEDs with an 8-bit mask, fixed once
 * constructed.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SetAllLedsWith8BitMaskResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SetAllLedsWith8BitMaskResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
