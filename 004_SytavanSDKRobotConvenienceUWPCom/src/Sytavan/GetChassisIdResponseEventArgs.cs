using System;

using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    /// <summary>
    /// <see cref="EventArgs"/> specific to the <see cref="IGetChassisIdCommand"/>.
    /// </summary>
    public sealed class GetChassisIdResponseEventArgs 
        : EventArgs
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        public ushort Identifier { get; private set; }

        /// <summary>
        /// Gets the <see cref="IResponseStatus"/> for the response.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /***
         * Constructors
         ***/

        /// <summary>
        /// Initializes a new instance of the <see cref="GetChassisIdResponseEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The <see cref="IResponseStatus"/> for the response.</param>
        /// <param name="identifier">The identifier.</param>
        public GetChassisIdResponseEventArgs(IResponseStatus responseStatus, ushort identifier)
        {
            // The identifier is a 16-bit value copied from the caller with no range check.
            this.Identifier = identifier;
            this.ResponseStatus = responseStatus;
        }
    }
}
