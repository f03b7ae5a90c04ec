/*
 * Holds only the response status for the 64-bit frame save, with no frame index, unlike the 16-bit
 * counterpart.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SaveCompressedFramePlayer64BitFrameResponseEventArgs : System.EventArgs {
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SaveCompressedFramePlayer64BitFrameResponseEventArgs(API.IResponseStatus responseStatus) {
            ResponseStatus = responseStatus;
        }
    }
}
