/*
 * Holds the response status reported back for the request to enable motor current notifications.
 * The object is built once and read through a getter whose setter is private.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events=>EnableMotorCurrentNotifyResponseEventHandler.
    /// </summary>
    public sealed class EnableMotorCurrentNotifyResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public EnableMotorCurrentNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status reference is stored as passed, with no null check.
            ResponseStatus = responseStatus;
        }
    }
}
