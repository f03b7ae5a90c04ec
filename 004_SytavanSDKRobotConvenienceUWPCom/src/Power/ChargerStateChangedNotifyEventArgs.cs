using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    ///     Event arguments for the Power Charger State Changed Notify asynchronous API response.
    /// </summary>
    public sealed class ChargerStateChangedNotifyEventArgs : EventArgs
    {
        /// <summary>
        ///     Gets the current state of the charger.
        /// </summary>
        public ChargerStates ChargerState { get; private set; }

        /// <summary>
        /// Gets the response status
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ChargerStateChangedNotifyEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The response status.</param>
        /// <param name="chargerState">The current state of the charger.</param>
        public ChargerStateChangedNotifyEventArgs(IResponseStatus responseStatus, ChargerStates chargerState)
        {
            // The value is stored as received, so an unnamed enum value can reach subscribers. The
            // args are not changed after construction.
            ChargerState = chargerState;
            ResponseStatus = responseStatus;
        }
    }
}
