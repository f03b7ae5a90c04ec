using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => SetGyroActivityThresholdResponseEventHandler.
    /// </summary>
    public sealed class SetGyroActivityThresholdResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public SetGyroActivityThresholdResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is assigned once and stays fixed for the life of the object.
            ResponseStatus = responseStatus;
        }
    }
}
