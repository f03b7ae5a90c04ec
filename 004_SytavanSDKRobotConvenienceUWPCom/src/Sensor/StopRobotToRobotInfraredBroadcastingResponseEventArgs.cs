/*
 * Holds the response status returned when robot-to-robot infrared broadcasting is stopped. It
 * carries no other fields.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => StopRobotToRobotInfraredBroadcastingResponseEventHandler.
    /// </summary>
    public sealed class StopRobotToRobotInfraredBroadcastingResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public StopRobotToRobotInfraredBroadcastingResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored directly from the argument. Null is not rejected, and no other
            // member reassigns it.
            ResponseStatus = responseStatus;
        }
    }
}
