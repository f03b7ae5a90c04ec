using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => EnableGyroActivityNotifyEventHandler.
    /// </summary>
    public sealed class EnableGyroActivityNotifyResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public EnableGyroActivityNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is assigned once here and is read-only from outside, since the property's
            // setter is private.
            ResponseStatus = responseStatus;
        }
    }
}
