using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => RobotToRobotInfraredMessageReceivedNotifyEventHandler.
    /// </summary>
    public sealed class RobotToRobotInfraredMessageReceivedNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// InfraredCode received from another robot.
        /// </summary>
        public byte InfraredCode { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="infraredCode">InfraredCode received from another robot.</param>
        public RobotToRobotInfraredMessageReceivedNotifyEventArgs(IResponseStatus responseStatus, byte infraredCode)
        {
            // The code is a single byte from 0 to 255, and it is stored raw.
            InfraredCode = infraredCode;

            ResponseStatus = responseStatus;
        }
    }
}
