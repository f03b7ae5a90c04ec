using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => StopRobotToRobotInfraredEvadingResponseEventHandler.
    /// </summary>
    public sealed class StopRobotToRobotInfraredEvadingResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public StopRobotToRobotInfraredEvadingResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored as given, and it is the only field here.
            ResponseStatus = responseStatus;
        }
    }
}
