using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See event=>MagnetometerNorthYawNotifyEventHandler.
    /// </summary>
    public sealed class MagnetometerNorthYawNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// Heading offset in degrees.
        /// </summary>
        public ushort YawDirection { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="yawDirection">Heading offset in degrees.</param>
        public MagnetometerNorthYawNotifyEventArgs(IResponseStatus responseStatus, ushort yawDirection)
        {
            // Because the yaw is a ushort, it can never be negative. Values are stored as given,
            // with no wrap at 360.
            YawDirection = yawDirection;

            ResponseStatus = responseStatus;
        }
    }
}
