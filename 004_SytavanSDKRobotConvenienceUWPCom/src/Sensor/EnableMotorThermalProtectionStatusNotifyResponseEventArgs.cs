/*
 * Holds the response status reported back for the request to enable motor thermal protection
 * status notifications. It is exposed through a property that no other member sets after
 * construction.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events=>EnableMotorThermalProtectionStatusNotifyResponseEventHandler.
    /// </summary>
    public sealed class EnableMotorThermalProtectionStatusNotifyResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public EnableMotorThermalProtectionStatusNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            // The reference passed in is stored directly, so a null argument stays null.
            ResponseStatus = responseStatus;
        }
    }
}
