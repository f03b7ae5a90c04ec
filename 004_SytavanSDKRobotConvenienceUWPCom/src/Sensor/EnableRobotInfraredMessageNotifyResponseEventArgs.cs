using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => EnableRobotInfraredMessageNotifyResponseEventHandler.
    /// </summary>
    public sealed class EnableRobotInfraredMessageNotifyResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public EnableRobotInfraredMessageNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored as given, with no null check and no copy, and it is the only
            // field of this response.
            ResponseStatus = responseStatus;
        }
    }
}
