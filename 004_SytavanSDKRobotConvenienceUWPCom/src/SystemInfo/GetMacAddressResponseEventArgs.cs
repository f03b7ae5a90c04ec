/*
 * Event payload for a MAC address reply. It pairs the response status with the address already in
 * string form, and outside code can only read both.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetMacAddressResponseEventArgs : System.EventArgs
    {
        public string MacAddress { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetMacAddressResponseEventArgs(IResponseStatus responseStatus, string macAddress)
        {
            this.MacAddress = macAddress;

            this.ResponseStatus = responseStatus;
        }
    }
}
