using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    ///     Event arguments for the Power Battery Voltage State Change Notify asynchronous API response.
    /// </summary>
    public sealed class BatteryVoltageStateChangeNotifyEventArgs : EventArgs
    {
        /// <summary>
        ///     Gets the power state of the battery.
        /// </summary>
        public BatteryVoltageStates State { get; private set; }

        /// <summary>
        /// Gets the response status
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="BatteryVoltageStateChangeNotifyEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The response status.</param>
        /// <param name="state">The power state of the battery.</param>
        public BatteryVoltageStateChangeNotifyEventArgs(IResponseStatus responseStatus, BatteryVoltageStates state)
        {
            // The value is stored as received, so an unnamed enum value can reach subscribers. The
            // private setters keep the args unchanged after construction.
            State = state;
            ResponseStatus = responseStatus;
        }
    }
}
