/*
 * Event payload for an up-time reply. It carries the response status and the up-time as an
 * unsigned 64-bit count, both set by the constructor and read-only afterwards.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetCoreUpTimeInMillisecondsResponseEventArgs : System.EventArgs
    {
        public ulong UpTime { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetCoreUpTimeInMillisecondsResponseEventArgs(IResponseStatus responseStatus, ulong upTime)
        {
            this.UpTime = upTime;

            this.ResponseStatus = responseStatus;
        }
    }
}
