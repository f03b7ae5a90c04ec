using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    ///     Event arguments for the Power Efuse Fault Occurred Notify asynchronous API response.
    /// </summary>
    public sealed class EfuseFaultOccurredNotifyEventArgs : EventArgs
    {
        /// <summary>
        ///     Gets the Efuse that had some kind of fault, i.e.: power exceeded threshold.
        /// </summary>
        public EfuseIds EfuseId { get; private set; }

        /// <summary>
        /// Gets the response status
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="EfuseFaultOccurredNotifyEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The response status.</param>
        /// <param name="efuseId">The efuse that had a fault, i.e.: power exceeded threshold.</param>
        public EfuseFaultOccurredNotifyEventArgs(IResponseStatus responseStatus, EfuseIds efuseId)
        {
            // The id is stored as received, so an unnamed enum value can reach subscribers. Both
            // properties are fixed once constructed.
            EfuseId = efuseId;
            ResponseStatus = responseStatus;
        }
    }
}
