/*
 * Holds the response status returned when the magnetometer is asked to calibrate to north. The
 * class carries no heading or other result data.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events=>MagnetometerCalibrateToNorthResponseEventHandler.
    /// </summary>
    public sealed class MagnetometerCalibrateToNorthResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public MagnetometerCalibrateToNorthResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored as received; nothing here checks it for null, and it is never
            // reassigned.
            ResponseStatus = responseStatus;
        }
    }
}
