/*
 * Event payload for a get-SOS-message reply. It pairs the response status with a SosMessages
 * value, the same pair of fields the SOS notify payload carries.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetSosMessageResponseEventArgs : System.EventArgs
    {
        public SosMessages SosMessage { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetSosMessageResponseEventArgs(IResponseStatus responseStatus, SosMessages sosMessage)
        {
            this.SosMessage = sosMessage;

            this.ResponseStatus = responseStatus;
        }
    }
}
