using System;

using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    /// <summary>
    /// <see cref="EventArgs"/> specific to the <see cref="IConfigureLocatorCommand"/>.
    /// </summary>
    public sealed class ConfigureLocatorResponseEventArgs 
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
        /// Initializes a new instance of the <see cref="ConfigureLocatorResponseEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The <see cref="IResponseStatus"/> for the response.</param>
        public ConfigureLocatorResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored as given; the property can be set only here.
            this.ResponseStatus = responseStatus;
        }
    }
}
