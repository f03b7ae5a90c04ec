using System;

using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    /// <summary>
    /// <see cref="EventArgs"/> specific to the <see cref="IGetTemperatureCommand"/>.
    /// </summary>
    public sealed class GetTemperatureResponseEventArgs 
        : EventArgs
    {
        /// <summary>
        /// Gets the temperature.
        /// </summary>
        public byte[] Temperature { get; private set; }

        /// <summary>
        /// Gets the <see cref="IResponseStatus"/> for the response.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /***
         * Constructors
         ***/

        /// <summary>
        /// Initializes a new instance of the <see cref="GetTemperatureResponseEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The <see cref="IResponseStatus"/> for the response.</param>
        /// <param name="temperature">The temperature.</param>
        public GetTemperatureResponseEventArgs(IResponseStatus responseStatus, byte[] temperature)
        {
            // The array reference is kept as passed rather than copied, so a later change by the
            // caller shows through Temperature.
            this.Temperature = temperature;
            this.ResponseStatus = responseStatus;
        }
    }
}
