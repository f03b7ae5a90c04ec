using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => ResetLocatorXAndYResponseEventHandler.
    /// </summary>
    public sealed class ResetLocatorXAndYResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public ResetLocatorXAndYResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is the only data this response carries, and it is stored as passed.
            ResponseStatus = responseStatus;
        }
    }
}
