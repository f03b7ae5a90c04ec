using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => EnableCollisionDetectedNotifyResponseEventHandler.
    /// </summary>
    public sealed class EnableCollisionDetectedNotifyResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public EnableCollisionDetectedNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            // The reference is stored as given, with no null check, so subscribers must be
            // prepared for a null status when the caller passed none.
            ResponseStatus = responseStatus;
        }
    }
}
