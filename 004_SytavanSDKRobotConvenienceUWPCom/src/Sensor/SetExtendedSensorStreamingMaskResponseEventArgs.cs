using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events =>SetExtendedSensorStreamingMaskResponseEventHandler.
    /// </summary>
    public sealed class SetExtendedSensorStreamingMaskResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public SetExtendedSensorStreamingMaskResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored without a null check, and no mask value is echoed back in this
            // response.
            ResponseStatus = responseStatus;
        }
    }
}
