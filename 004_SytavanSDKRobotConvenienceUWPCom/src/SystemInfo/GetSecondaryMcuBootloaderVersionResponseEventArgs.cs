/*
 * Event payload for the secondary MCU bootloader version request reply. It holds only the response
 * status, with no version fields, unlike the matching notify payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetSecondaryMcuBootloaderVersionResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public GetSecondaryMcuBootloaderVersionResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
}
