/*
 * Event payload for a board-revision reply. It pairs the response status with a single revision
 * byte, and both are set in the constructor and read-only to outside code.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetBoardRevisionResponseEventArgs : System.EventArgs
    {
        public byte Revision { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetBoardRevisionResponseEventArgs(IResponseStatus responseStatus, byte revision)
        {
            this.Revision = revision;

            this.ResponseStatus = responseStatus;
        }
    }
}
