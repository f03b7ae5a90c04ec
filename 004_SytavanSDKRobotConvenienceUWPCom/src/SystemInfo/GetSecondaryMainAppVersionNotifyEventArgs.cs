/*
 * Event payload for a secondary main-application version notification. Unlike the matching
 * response payload, which holds only a status, it carries 16-bit Major, Minor and Revision values
 * alongside the status.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetSecondaryMainAppVersionNotifyEventArgs : System.EventArgs
    {
        public ushort Major { get; private set; }

        public ushort Minor { get; private set; }

        public ushort Revision { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetSecondaryMainAppVersionNotifyEventArgs(IResponseStatus responseStatus, ushort major, ushort minor, ushort revision)
        {
            this.Major = major;

            this.Minor = minor;

            this.Revision = revision;

            this.ResponseStatus = responseStatus;
        }
    }
}
