/*
 * Event payload for a clear-SOS-message reply. It holds only the response status, which the
 * constructor sets and outside code can only read.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class ClearSosMessageResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public ClearSosMessageResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
}
