using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events=>GyroMaxNotifyEventHandler.
    /// </summary>
    public sealed class GyroMaxNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// Flags field reported by the gyro max notification.
        /// </summary>
        public byte Flags { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="flags">Flags field reported by the gyro max notification.</param>
        public GyroMaxNotifyEventArgs(IResponseStatus responseStatus, byte flags)
        {
            // The flags byte is stored raw, and no individual bits are decoded here.
            Flags = flags;

            // The status is stored after the flags, without a null check.
            ResponseStatus = responseStatus;
        }
    }
}
