using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => SendRobotToRobotInfraredMessageResponseEventHandler.
    /// </summary>
    public sealed class SendRobotToRobotInfraredMessageResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public SendRobotToRobotInfraredMessageResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored unchanged and is readable only, because the setter is private.
            ResponseStatus = responseStatus;
        }
    }
}
