/*
 * Event payload for an SWD locking status reply. It pairs the response status with a single
 * IsLocked flag, and both are set by the constructor and read-only afterwards.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetSwdLockingStatusResponseEventArgs : System.EventArgs
    {
        public bool IsLocked { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetSwdLockingStatusResponseEventArgs(IResponseStatus responseStatus, bool isLocked)
        {
            this.IsLocked = isLocked;

            this.ResponseStatus = responseStatus;
        }
    }
}
