/*
 * Holds the response status returned when robot-to-robot infrared following is started, and
 * nothing more.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => StartRobotToRobotInfraredFollowingResponseEventHandler.
    /// </summary>
    public sealed class StartRobotToRobotInfraredFollowingResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public StartRobotToRobotInfraredFollowingResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is assigned once from the argument with no null check. The private setter
            // keeps other types from changing it.
            ResponseStatus = responseStatus;
        }
    }
}
