/*
 * Event payload for a bootloader-version reply. It holds the response status plus a three-part
 * version as separate 16-bit Major, Minor and Revision values, which the constructor takes in that
 * order after the status and keeps read-only.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetBootloaderVersionResponseEventArgs : System.EventArgs
    {
        public ushort Major { get; private set; }

        public ushort Minor { get; private set; }

        public ushort Revision { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetBootloaderVersionResponseEventArgs(IResponseStatus responseStatus, ushort major, ushort minor, ushort revision)
        {
            this.Major = major;

            this.Minor = minor;

            this.Revision = revision;

            this.ResponseStatus = responseStatus;
        }
    }
}
