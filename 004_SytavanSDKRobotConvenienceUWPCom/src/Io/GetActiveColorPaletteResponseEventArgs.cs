/*
 * Carries the status and raw byte array of a reply, both assigned once in the constructor and
 * read-only to callers through private setters.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class GetActiveColorPaletteResponseEventArgs : System.EventArgs {
        public byte[] RgbIndexBytes { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public GetActiveColorPaletteResponseEventArgs(API.IResponseStatus responseStatus, byte[] rgbIndexBytes) {
            RgbIndexBytes = rgbIndexBytes;
            ResponseStatus = responseStatus;
        }
    }
}
