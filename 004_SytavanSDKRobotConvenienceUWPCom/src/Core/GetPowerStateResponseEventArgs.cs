/*
 * Bundles one power state reading with its response status, and the constructor sets each value
 * once.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	public sealed class GetPowerStateResponseEventArgs : EventArgs
	{
		public PowerStates State { get; private set; }
		public UInt16 Voltage { get; private set; }
		public UInt16 NumberOfCharges { get; private set; }
		public UInt16 TimeSinceLastCharge { get; private set; }
		public IResponseStatus ResponseStatus { get; private set; }

		/// <summary>
		/// Arguments are bound by position, so callers must pass voltage, charge count and time
		/// since last charge in that order. The compiler cannot catch a swap because all three are
		/// UInt16.
		/// </summary>
		public GetPowerStateResponseEventArgs(IResponseStatus responseStatus, PowerStates state, UInt16 voltage, UInt16 numberOfCharges, UInt16 timeSinceLastCharge)
		{
			this.State = state;
			this.Voltage = voltage;
			this.NumberOfCharges = numberOfCharges;
			this.TimeSinceLastCharge = timeSinceLastCharge;
			this.ResponseStatus = responseStatus;
		}
	}
}
