/*
 * Event payload for an event-log data reply. It holds the response status plus the raw log bytes,
 * kept as the same array reference the constructor was given.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetEventLogDataResponseEventArgs : System.EventArgs
    {
        public byte[] LogData { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetEventLogDataResponseEventArgs(IResponseStatus responseStatus, byte[] logData)
        {

            this.LogData = logData;

            this.ResponseStatus = responseStatus;
        }
    }
}
