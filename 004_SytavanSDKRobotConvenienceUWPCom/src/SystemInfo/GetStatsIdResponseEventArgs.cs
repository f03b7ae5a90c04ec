/*
 * Event payload for a stats id reply. It pairs the response status with an unsigned 16-bit id, and
 * both are set by the constructor and read-only afterwards.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetStatsIdResponseEventArgs : System.EventArgs
    {
        public ushort StatsId { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetStatsIdResponseEventArgs(IResponseStatus responseStatus, ushort statsId)
        {
            this.StatsId = statsId;

            this.ResponseStatus = responseStatus;
        }
    }
}
