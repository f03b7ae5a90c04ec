/*
 * Event payload for an event-log status reply. It gives the response status plus three unsigned
 * 32-bit counts: the log capacity, the bytes used and the number of events, which the constructor
 * takes in that order after the status.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetEventLogStatusResponseEventArgs : System.EventArgs
    {
        public uint LogCapacity { get; private set; }

        public uint NumberOfBytesUsed { get; private set; }

        public uint NumberOfEventsInLog { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetEventLogStatusResponseEventArgs(IResponseStatus responseStatus, uint logCapacity, uint numberOfBytesUsed, uint numberOfEventsInLog)
        {
            this.LogCapacity = logCapacity;

            this.NumberOfBytesUsed = numberOfBytesUsed;

            this.NumberOfEventsInLog = numberOfEventsInLog;

            this.ResponseStatus = responseStatus;
        }
    }
}
