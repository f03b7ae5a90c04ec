using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => SetSensorStreamingMaskResponseEventHandler.
    /// </summary>
    public sealed class SetSensorStreamingMaskResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public SetSensorStreamingMaskResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is the only content of this response, and it is stored unchanged.
            ResponseStatus = responseStatus;
        }
    }
}
