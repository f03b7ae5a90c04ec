using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	/// <summary>
	/// This command adds a new auto-disconnect (inactivity) timeout to the EEPROM on Sytavan's BLE chip (it is not applied to connections on the USB interface)
	/// </summary>
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.ISetInactivityTimeoutCommand" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.ISetInactivityTimeoutTargetCommand" />
	sealed class SetInactivityTimeoutCommand : ISetInactivityTimeoutCommand, ISetInactivityTimeoutTargetCommand,
											API.IApiResponseHandler
	{
		/// <summary>
		/// The toy that sends this command and receives its reply.
		/// </summary>
		private readonly Toy _toy;

		internal SetInactivityTimeoutCommand(Toy toy)
		{
			_toy = toy;
			// Registers for device ID 0x00, command ID 0x25, matching the pair the send methods
			// use.
			_toy.RegisterApiResponseHandler(0x00, 0x25, this);
		}


		#region API Response Handler

		/// <summary>
		/// The reply payload is ignored; only the source byte becomes the status.
		/// </summary>
		void API.IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			SetInactivityTimeoutResponseEventArgs eventArgs = new SetInactivityTimeoutResponseEventArgs(new ResponseStatus(source));
			if (_toy is IOnSetInactivityTimeoutResponse receiver)
			{
				receiver.OnSetInactivityTimeoutResponse(eventArgs);
			}
		}

		/// <summary>
		/// Failure replies are ignored, so a rejected timeout raises no event.
		/// </summary>
		void API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		#endregion


		#region Command Support

		/// <summary>
		/// This command adds a new auto-disconnect (inactivity) timeout to the EEPROM on Sytavan's BLE chip (it is not applied to connections on the USB interface)
		/// </summary>
		/// <param name="timeout">(in Seconds)</param>
		public void SetInactivityTimeout(System.UInt16 timeout)
		{
			// 0xFF is the default target for the overloads without a targetId.
			byte targetId = 0xFF;
			SetInactivityTimeoutInternal(timeout, targetId);
		}

		/// <summary>
		/// This command adds a new auto-disconnect (inactivity) timeout to the EEPROM on Sytavan's BLE chip (it is not applied to connections on the USB interface)
		/// </summary>
		/// <param name="timeout">(in Seconds)</param>
		/// <param name="targetId">targetId</param>
		public void SetInactivityTimeout(System.UInt16 timeout, byte targetId)
		{
			SetInactivityTimeoutInternal(timeout, targetId);
		}

		private void SetInactivityTimeoutInternal(System.UInt16 timeout, byte targetId)
		{
			List<byte> seqBytes = new List<byte>();
			// GetBytes uses the machine's byte order, which is little-endian on Windows.
			byte[] timeoutBytes = BitConverter.GetBytes(timeout);
			// Reversing puts the high byte first: 600 seconds (0x0258) is sent as 0x02, 0x58.
			// Removing this would swap the bytes and send 0x5802 on little-endian machines.
			Array.Reverse(timeoutBytes);
			seqBytes.AddRange(timeoutBytes);
			_toy.SendApiCommand(0x00, 0x25, seqBytes.ToArray(), targetId);
		}

		/// <summary>
		/// This command adds a new auto-disconnect (inactivity) timeout to the EEPROM on Sytavan's BLE chip (it is not applied to connections on the USB interface)
		/// </summary>
		/// <param name="timeout">(in Seconds)</param>
		public async System.Threading.Tasks.Task SetInactivityTimeoutAsync(System.UInt16 timeout)
		{
			byte targetId = 0xFF;
			await SetInactivityTimeoutInternalAsync(timeout, targetId);
		}

		/// <summary>
		/// This command adds a new auto-disconnect (inactivity) timeout to the EEPROM on Sytavan's BLE chip (it is not applied to connections on the USB interface)
		/// </summary>
		/// <param name="timeout">(in Seconds)</param>
		/// <param name="targetId">targetId</param>
		public async System.Threading.Tasks.Task SetInactivityTimeoutAsync(System.UInt16 timeout, byte targetId)
		{
			await SetInactivityTimeoutInternalAsync(timeout, targetId);
		}

		private async System.Threading.Tasks.Task SetInactivityTimeoutInternalAsync(System.UInt16 timeout, byte targetId)
		{
			List<byte> seqBytes = new List<byte>();
			// Same big-endian encoding as the synchronous path.
			byte[] timeoutBytes = BitConverter.GetBytes(timeout);
			Array.Reverse(timeoutBytes);
			seqBytes.AddRange(timeoutBytes);
			await _toy.SendApiCommandAsync(0x00, 0x25, seqBytes.ToArray(), targetId);
		}

		#endregion
	}

	public sealed class SetInactivityTimeoutResponseEventArgs : EventArgs
	{
		public IResponseStatus ResponseStatus { get; private set; }

		public SetInactivityTimeoutResponseEventArgs(IResponseStatus responseStatus)
		{
			this.ResponseStatus = responseStatus;
		}
	}
}
