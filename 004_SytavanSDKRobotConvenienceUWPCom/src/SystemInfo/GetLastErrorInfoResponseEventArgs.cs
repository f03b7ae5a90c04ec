/*
 * Event payload for a last-error reply. It holds the response status, a file name kept as raw
 * bytes rather than a string, a 16-bit line number and extra data bytes; both arrays are the
 * references passed in.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetLastErrorInfoResponseEventArgs : System.EventArgs
    {
        public byte[] FileName { get; private set; }

        public ushort LineNumber { get; private set; }

        public byte[] Data { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetLastErrorInfoResponseEventArgs(IResponseStatus responseStatus, byte[] fileName, ushort lineNumber, byte[] data)
        {

            this.FileName = fileName;

            this.LineNumber = lineNumber;

            this.Data = data;

            this.ResponseStatus = responseStatus;
        }
    }
}
