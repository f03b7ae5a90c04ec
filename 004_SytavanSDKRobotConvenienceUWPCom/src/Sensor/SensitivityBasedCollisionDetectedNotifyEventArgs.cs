using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => SensitivityBasedCollisionDetectedNotifyEventHandler.
    /// </summary>
    public sealed class SensitivityBasedCollisionDetectedNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// Milliseconds since code has executed.
        /// </summary>
        public ulong Time { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="time">Milliseconds since code has executed.</param>
        public SensitivityBasedCollisionDetectedNotifyEventArgs(IResponseStatus responseStatus, ulong time)
        {
            // The time is stored as a raw ulong count of milliseconds.
            Time = time;

            ResponseStatus = responseStatus;
        }
    }
}
