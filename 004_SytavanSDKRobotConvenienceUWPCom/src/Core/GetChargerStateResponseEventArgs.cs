/*
 * Carries a charger state, typed by the ChargerStates enum from the Power commands namespace,
 * together with the response status.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	public sealed class GetChargerStateResponseEventArgs : EventArgs
	{
		public ChargerStates State { get; private set; }
		public IResponseStatus ResponseStatus { get; private set; }

		/// <summary>
		/// The status comes first in the parameter list, which is the reverse of the property
		/// order.
		/// </summary>
		public GetChargerStateResponseEventArgs(IResponseStatus responseStatus, ChargerStates state)
		{
			this.State = state;
			this.ResponseStatus = responseStatus;
		}
	}
}
