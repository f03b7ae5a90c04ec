/*
 * Pairs the response status with a 16-bit frame index for the 16-bit frame save reply; both are
 * assigned once in the constructor and cannot change afterwards.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class SaveCompressedFramePlayer16BitFrameResponseEventArgs : System.EventArgs {
        public ushort FrameIndex { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public SaveCompressedFramePlayer16BitFrameResponseEventArgs(API.IResponseStatus responseStatus, ushort frameIndex) {
            FrameIndex = frameIndex;
            ResponseStatus = responseStatus;
        }
    }
}
