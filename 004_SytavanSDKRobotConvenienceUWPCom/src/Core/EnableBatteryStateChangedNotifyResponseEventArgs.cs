/*
 * Holds the response status for the enable battery state changed notify command. The status is set
 * once in the constructor and is only read after that.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	public sealed class EnableBatteryStateChangedNotifyResponseEventArgs : EventArgs
	{
		public IResponseStatus ResponseStatus { get; private set; }

		public EnableBatteryStateChangedNotifyResponseEventArgs(IResponseStatus responseStatus)
		{
			this.ResponseStatus = responseStatus;
		}
	}
}
