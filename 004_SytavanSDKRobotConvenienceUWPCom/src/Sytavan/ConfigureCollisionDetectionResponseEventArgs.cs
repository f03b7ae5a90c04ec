using System;

using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    /// <summary>
    /// <see cref="EventArgs"/> specific to the <see cref="IConfigureCollisionDetectionCommand"/>.
    /// </summary>
    public sealed class ConfigureCollisionDetectionResponseEventArgs 
        : EventArgs
    {
        /// <summary>
        /// Gets the <see cref="IResponseStatus"/> for the response.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /***
         * Constructors
         ***/

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigureCollisionDetectionResponseEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The <see cref="IResponseStatus"/> for the response.</param>
        public ConfigureCollisionDetectionResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored as given; the property can be set only here.
            this.ResponseStatus = responseStatus;
        }
    }
}
