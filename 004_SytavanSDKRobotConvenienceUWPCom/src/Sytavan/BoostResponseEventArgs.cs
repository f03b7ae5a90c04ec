using System;

using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    /// <summary>
    /// <see cref="EventArgs"/> specific to the <see cref="IBoostCommand"/>.
    /// </summary>
    public sealed class BoostResponseEventArgs 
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
        /// Initializes a new instance of the <see cref="BoostResponseEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The <see cref="IResponseStatus"/> for the response.</param>
        public BoostResponseEventArgs(IResponseStatus responseStatus)
        {
            // The status is stored as given; this class has no setter other than this constructor.
            this.ResponseStatus = responseStatus;
        }
    }
}
