/*
 * Wraps a reply status with a byte array named IndexConfidenceByte; the constructor stores the
 * array reference as given, so callers share it rather than a copy.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class GetColorIdentificationReportResponseEventArgs : System.EventArgs {
        public byte[] IndexConfidenceByte { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public GetColorIdentificationReportResponseEventArgs(API.IResponseStatus responseStatus, byte[] indexConfidenceByte) {
            IndexConfidenceByte = indexConfidenceByte;
            ResponseStatus = responseStatus;
        }
    }
}
