/*
 * Holds the response status for the request to enable sensitivity-based collision detection
 * notifications. It adds nothing to EventArgs beyond that one property.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => EnableSensitivityBasedCollisionDetectionNotifyResponseEventHandler.
    /// </summary>
    public sealed class EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is assigned once here and no other member of the class writes
            // ResponseStatus afterward. A null value is accepted.
            ResponseStatus = responseStatus;
        }
    }
}
