using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => EnableColorDetectionResponseEventHandler.
    /// </summary>
    public sealed class EnableColorDetectionResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public EnableColorDetectionResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored without validation, and it is the only data this response
            // carries back to the subscriber.
            ResponseStatus = responseStatus;
        }
    }
}
