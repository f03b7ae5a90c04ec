/*
 * Event payload for a UID reply. It holds the response status plus the id as raw bytes, kept as
 * the same array reference passed to the constructor.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetUidResponseEventArgs : System.EventArgs
    {
        public byte[] Uid { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetUidResponseEventArgs(IResponseStatus responseStatus, byte[] uid)
        {
            this.Uid = uid;

            this.ResponseStatus = responseStatus;
        }
    }
}
