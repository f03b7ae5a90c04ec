using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => StartRobotToRobotInfraredEvadingResponseEventHandler.
    /// </summary>
    public sealed class StartRobotToRobotInfraredEvadingResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public StartRobotToRobotInfraredEvadingResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored unchanged and is read-only to callers.
            ResponseStatus = responseStatus;
        }
    }
}
