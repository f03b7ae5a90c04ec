using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => EnableColorDetectionNotifyResponseEventHandler.
    /// </summary>
    public sealed class EnableColorDetectionNotifyResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public EnableColorDetectionNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is kept exactly as passed in and can never change afterwards, because the
            // setter is private and only this constructor assigns it.
            ResponseStatus = responseStatus;
        }
    }
}
