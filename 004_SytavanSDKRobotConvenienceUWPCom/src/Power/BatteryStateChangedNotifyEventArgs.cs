using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    ///     Event arguments for the Power Battery State Changed Notify asynchronous API response.
    /// </summary>
    public sealed class BatteryStateChangedNotifyEventArgs : EventArgs
    {
        /// <summary>
        ///     Gets the power state of the battery.
        /// </summary>
        public BatteryVoltageAndStateStates PowerState { get; private set; }

        /// <summary>
        /// Gets the response status
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="BatteryStateChangedNotifyEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The response status.</param>
        /// <param name="powerState">The power state of the battery.</param>
        public BatteryStateChangedNotifyEventArgs(IResponseStatus responseStatus, BatteryVoltageAndStateStates powerState)
        {
            // The value is stored as received, so an unnamed enum value can reach subscribers.
            // Both properties are fixed after construction.
            PowerState = powerState;
            ResponseStatus = responseStatus;
        }
    }
}
