using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => GetCurrentDetectedColorReadingResponseEventHandler.
    /// </summary>
    public sealed class GetCurrentDetectedColorReadingResponseEventArgs : EventArgs
    {
        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        public GetCurrentDetectedColorReadingResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored as given, and no colour value is carried in this response.
            ResponseStatus = responseStatus;
        }
    }
}
