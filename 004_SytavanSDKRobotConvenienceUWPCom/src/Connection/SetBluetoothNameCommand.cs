using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection
{
	/// <summary>
	/// Set the Bluetooth name on the Sytavan Bluetooth LE chipset.
	/// Will not generate a new BTM MAC Address, but will notify a change in the SimpleName which is presented
	/// during scanning and in the GAP (Generic Access Profile) of the Bluetooth LE stack.
	/// 
	/// The name is preserved through power-cycling
	/// </summary>
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection.ISetBluetoothNameCommand" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection.ISetBluetoothNameTargetCommand" />
	sealed class SetBluetoothNameCommand : ISetBluetoothNameCommand, ISetBluetoothNameTargetCommand,
											API.IApiResponseHandler
	{
		/// <summary>
		/// The toy that sends this command and receives its reply.
		/// </summary>
		private readonly Toy _toy;

		internal SetBluetoothNameCommand(Toy toy)
		{
			_toy = toy;
			// Registers for device ID 0x19, command ID 0x03, which differs from the 0x00, 0x10
			// pair used by the class of the same name in Commands.Core.
			_toy.RegisterApiResponseHandler(0x19, 0x03, this);
		}


		#region API Response Handler

		/// <summary>
		/// The reply payload is ignored; only the source byte becomes the status.
		/// </summary>
		void API.IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			SetBluetoothNameResponseEventArgs eventArgs = new SetBluetoothNameResponseEventArgs(new ResponseStatus(source));
			// The event is raised only when the toy implements IOnSetBluetoothNameResponse from
			// this namespace, not the Core one.
			if (_toy is IOnSetBluetoothNameResponse receiver)
			{
				receiver.OnSetBluetoothNameResponse(eventArgs);
			}
		}

		/// <summary>
		/// Failure replies are ignored, so a rejected name raises no event.
		/// </summary>
		void API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		#endregion


		#region Command Support

		/// <summary>
		/// Set the Bluetooth name on the Sytavan Bluetooth LE chipset.
		/// Will not generate a new BTM MAC Address, but will notify a change in the SimpleName which is presented
		/// during scanning and in the GAP (Generic Access Profile) of the Bluetooth LE stack.
		/// 
		/// The name is preserved through power-cycling
		/// </summary>
		/// <param name="name">New name, sent ISO-8859-1 encoded.</param>
		public void SetBluetoothName(string name)
		{
			// 0xFF is the default target for the overloads without a targetId.
			byte targetId = 0xFF;
			SetBluetoothNameInternal(name, targetId);
		}

		/// <summary>
		/// Set the Bluetooth name on the Sytavan Bluetooth LE chipset.
		/// Will not generate a new BTM MAC Address, but will notify a change in the SimpleName which is presented
		/// during scanning and in the GAP (Generic Access Profile) of the Bluetooth LE stack.
		/// 
		/// The name is preserved through power-cycling
		/// </summary>
		/// <param name="name">New name, sent ISO-8859-1 encoded.</param>
		/// <param name="targetId">targetId</param>
		public void SetBluetoothName(string name, byte targetId)
		{
			SetBluetoothNameInternal(name, targetId);
		}

		private void SetBluetoothNameInternal(string name, byte targetId)
		{
			// The payload is the raw ISO-8859-1 name bytes only, one byte per character.
			List<byte> seqBytes = new List<byte>();
			byte[] _nameBytes = SytavanUtilities.ToIso88591ByteArray(name);
			seqBytes.AddRange(_nameBytes);
			_toy.SendApiCommand(0x19, 0x03, seqBytes.ToArray(), targetId);
		}

		/// <summary>
		/// Set the Bluetooth name on the Sytavan Bluetooth LE chipset.
		/// Will not generate a new BTM MAC Address, but will notify a change in the SimpleName which is presented
		/// during scanning and in the GAP (Generic Access Profile) of the Bluetooth LE stack.
		/// 
		/// The name is preserved through power-cycling
		/// </summary>
		/// <param name="name">New name, sent ISO-8859-1 encoded.</param>
		public async System.Threading.Tasks.Task SetBluetoothNameAsync(string name)
		{
			byte targetId = 0xFF;
			await SetBluetoothNameInternalAsync(name, targetId);
		}

		/// <summary>
		/// Set the Bluetooth name on the Sytavan Bluetooth LE chipset.
		/// Will not generate a new BTM MAC Address, but will notify a change in the SimpleName which is presented
		/// during scanning and in the GAP (Generic Access Profile) of the Bluetooth LE stack.
		/// 
		/// The name is preserved through power-cycling
		/// </summary>
		/// <param name="name">New name, sent ISO-8859-1 encoded.</param>
		/// <param name="targetId">targetId</param>
		public async System.Threading.Tasks.Task SetBluetoothNameAsync(string name, byte targetId)
		{
			await SetBluetoothNameInternalAsync(name, targetId);
		}

		private async System.Threading.Tasks.Task SetBluetoothNameInternalAsync(string name, byte targetId)
		{
			// Builds the same payload as the synchronous path.
			List<byte> seqBytes = new List<byte>();
			byte[] _nameBytes = SytavanUtilities.ToIso88591ByteArray(name);
			seqBytes.AddRange(_nameBytes);
			await _toy.SendApiCommandAsync(0x19, 0x03, seqBytes.ToArray(), targetId);
		}

		#endregion
	}

	public sealed class SetBluetoothNameResponseEventArgs : EventArgs
	{
		public IResponseStatus ResponseStatus { get; private set; }

		public SetBluetoothNameResponseEventArgs(IResponseStatus responseStatus)
		{
			this.ResponseStatus = responseStatus;
		}
	}
}
