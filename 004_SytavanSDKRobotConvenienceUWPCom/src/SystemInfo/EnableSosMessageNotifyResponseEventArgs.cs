/*
 * Event payload for the reply to enabling SOS message notifications. It holds only the response
 * status, which the constructor sets and outside code can only read.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class EnableSosMessageNotifyResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableSosMessageNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
}
