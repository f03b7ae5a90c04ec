using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;


namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    /// <summary>
    /// <see cref="EventArgs"/> specific to the <see cref="IGetSkuCommand"/>.
    /// </summary>
    public sealed class GetSkuResponseEventArgs 
        : EventArgs
    {
        /// <summary>
        /// Gets the Stock Keeping Unit.
        /// </summary>
        public byte[] Sku { get; private set; }

        /// <summary>
        /// Gets the <see cref="IResponseStatus"/> for the response.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /***
         * Constructors
         ***/

        /// <summary>
        /// Initializes a new instance of the <see cref="GetSkuResponseEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The <see cref="IResponseStatus"/> for the response.</param>
        /// <param name="sku">The Stock Keeping Unit.</param>
        public GetSkuResponseEventArgs(IResponseStatus responseStatus, byte[] sku)
        {
            // The array reference is kept as passed rather than copied, so a later change by the
            // caller shows through Sku.
            this.Sku = sku;
            this.ResponseStatus = responseStatus;
        }
    }
}
