using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => SetLocatorFlagsResponseEventHandler.
    /// </summary>
    public sealed class SetLocatorFlagsResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public SetLocatorFlagsResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored as given, and the flags are not echoed back in this response.
            ResponseStatus = responseStatus;
        }
    }
}
