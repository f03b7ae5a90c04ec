/*
 * Event payload for a boot-reason reply. It carries the response status together with a
 * BootReasons value; the constructor takes the status first, and both properties are read-only to
 * outside code.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetBootReasonResponseEventArgs : System.EventArgs
    {

        public BootReasons BootReason { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetBootReasonResponseEventArgs(IResponseStatus responseStatus, BootReasons bootReason)
        {
            this.BootReason = bootReason;

            this.ResponseStatus = responseStatus;
        }
    }
}
