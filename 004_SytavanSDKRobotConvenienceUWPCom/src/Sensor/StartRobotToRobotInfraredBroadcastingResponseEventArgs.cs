/*
 * Holds the response status returned when robot-to-robot infrared broadcasting is started. No
 * other payload comes with it.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => StartRobotToRobotInfraredBroadcastingResponseEventHandler.
    /// </summary>
    public sealed class StartRobotToRobotInfraredBroadcastingResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public StartRobotToRobotInfraredBroadcastingResponseEventArgs(IResponseStatus responseStatus)
        {
            // The sole property is set here and nowhere else in the class, and a null status is
            // kept as given.
            ResponseStatus = responseStatus;
        }
    }
}
