using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    ///     Event arguments for the Power Did Sleep Notify asynchronous API response.
    /// </summary>
    public sealed class DidSleepNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the response status
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DidSleepNotifyEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The response status.</param>
        public DidSleepNotifyEventArgs(IResponseStatus responseStatus)
        {
            // This event carries only a status; there is no payload field to read.
            ResponseStatus = responseStatus;
        }
    }
}
