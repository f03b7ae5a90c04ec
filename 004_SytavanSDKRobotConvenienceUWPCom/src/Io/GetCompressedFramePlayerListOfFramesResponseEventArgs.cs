/*
 * Carries a reply status and an array of 16-bit frame indexes; the array reference is kept as
 * passed in, and neither property can change after construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class GetCompressedFramePlayerListOfFramesResponseEventArgs : System.EventArgs {
        public ushort[] FrameIndexes { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public GetCompressedFramePlayerListOfFramesResponseEventArgs(API.IResponseStatus responseStatus, ushort[] frameIndexes) {
            FrameIndexes = frameIndexes;
            ResponseStatus = responseStatus;
        }
    }
}
