/*
 * Pairs a reply status with one FrameInfoTypes value; both are set only in the constructor, and
 * the enum value is stored without any range check.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class GetCompressedFramePlayerFrameInfoTypeResponseEventArgs : System.EventArgs {
        public FrameInfoTypes FrameInfoType { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public GetCompressedFramePlayerFrameInfoTypeResponseEventArgs(API.IResponseStatus responseStatus, FrameInfoTypes frameInfoType) {
            FrameInfoType = frameInfoType;
            ResponseStatus = responseStatus;
        }
    }
}
