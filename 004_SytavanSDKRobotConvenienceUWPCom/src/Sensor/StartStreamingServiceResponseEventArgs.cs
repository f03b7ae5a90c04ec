using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => StartStreamingServiceResponseEventHandler.
    /// </summary>
    public sealed class StartStreamingServiceResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public StartStreamingServiceResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored without a null check, and no token is returned in this
            // response.
            ResponseStatus = responseStatus;
        }
    }
}
