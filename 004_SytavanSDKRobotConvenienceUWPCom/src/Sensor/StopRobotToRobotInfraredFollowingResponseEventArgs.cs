/*
 * Holds the response status returned when robot-to-robot infrared following is stopped, with no
 * result data beyond it.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => StopRobotToRobotInfraredFollowingResponseEventHandler.
    /// </summary>
    public sealed class StopRobotToRobotInfraredFollowingResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public StopRobotToRobotInfraredFollowingResponseEventArgs(IResponseStatus responseStatus)
        {
            // The argument is kept as given, null included, and only this constructor writes the
            // property.
            ResponseStatus = responseStatus;
        }
    }
}
