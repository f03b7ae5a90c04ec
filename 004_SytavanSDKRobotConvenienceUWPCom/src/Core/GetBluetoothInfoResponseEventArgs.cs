/*
 * Carries a Bluetooth name and address string together with the response status. All three are
 * assigned only in the constructor, which takes the status first.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	public sealed class GetBluetoothInfoResponseEventArgs : EventArgs
	{
		public string Name { get; private set; }
		public string Address { get; private set; }
		public IResponseStatus ResponseStatus { get; private set; }

		public GetBluetoothInfoResponseEventArgs(IResponseStatus responseStatus, string name, string address)
		{
			this.Name = name;
			this.Address = address;
			this.ResponseStatus = responseStatus;
		}
	}
}
