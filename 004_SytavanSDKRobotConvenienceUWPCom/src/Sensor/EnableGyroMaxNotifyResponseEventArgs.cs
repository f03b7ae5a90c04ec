using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => EnableGyroMaxNotifyResponseEventHandler.
    /// </summary>
    public sealed class EnableGyroMaxNotifyResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public EnableGyroMaxNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            // The reference is stored without a null check, and it stays fixed for the life of
            // this object.
            ResponseStatus = responseStatus;
        }
    }
}
