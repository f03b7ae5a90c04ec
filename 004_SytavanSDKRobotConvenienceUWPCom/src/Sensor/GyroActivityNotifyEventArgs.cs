using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => GyroActivityNotifyEventHandler.
    /// </summary>
    public sealed class GyroActivityNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public GyroActivityNotifyEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored as given, and this notification carries no other data.
            ResponseStatus = responseStatus;
        }
    }
}
