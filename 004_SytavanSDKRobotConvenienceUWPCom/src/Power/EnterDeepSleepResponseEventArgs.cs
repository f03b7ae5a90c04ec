using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    ///     Event arguments for the Power Enter Deep Sleep asynchronous API response.
    /// </summary>
    public sealed class EnterDeepSleepResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the response status
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="EnterDeepSleepResponseEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The response status.</param>
        public EnterDeepSleepResponseEventArgs(IResponseStatus responseStatus)
        {
            // The args hold only a status, which is set once here and exposed read-only.
            ResponseStatus = responseStatus;
        }
    }
}
