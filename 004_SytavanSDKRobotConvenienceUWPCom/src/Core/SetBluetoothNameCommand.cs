using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	/// <summary>
	/// This command set a bluetooth name on the Sytavan application processor. A new address record will
	/// not be generated, but notification on this item will be provided to the API stream. The new name will be available upon reset.
	/// </summary>
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.ISetBluetoothNameCommand" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.ISetBluetoothNameTargetCommand" />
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
			// Registers for device ID 0x00, command ID 0x10, matching the pair the send methods
			// use; the Connection version of this class uses 0x19, 0x03 instead.
			_toy.RegisterApiResponseHandler(0x00, 0x10, this);
		}


		#region API Response Handler

		/// <summary>
		/// The reply payload is ignored; only the source byte becomes the status.
		/// </summary>
		void API.IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			SetBluetoothNameResponseEventArgs eventArgs = new SetBluetoothNameResponseEventArgs(new ResponseStatus(source));
			// The event is raised only when the toy implements this namespace's
			// IOnSetBluetoothNameResponse.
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
		/// This command set a bluetooth name on the Sytavan application processor. A new address record will
		/// not be generated, but notification on this item will be provided to the API stream. The new name will be available upon reset.
		/// </summary>
		/// <param name="name">New name, sent ISO-8859-1 encoded.</param>
		public void SetBluetoothName(string name)
		{
			// 0xFF is the default target for the overloads without a targetId.
			byte targetId = 0xFF;
			SetBluetoothNameInternal(name, targetId);
		}

		/// <summary>
		/// This command set a bluetooth name on the Sytavan application processor. A new address record will
		/// not be generated, but notification on this item will be provided to the API stream. The new name will be available upon reset.
		/// </summary>
		/// <param name="name">New name, sent ISO-8859-1 encoded.</param>
		/// <param name="targetId">targetId</param>
		public void SetBluetoothName(string name, byte targetId)
		{
			SetBluetoothNameInternal(name, targetId);
		}

		private void SetBluetoothNameInternal(string name, byte targetId)
		{
			// The payload is the encoded name bytes and nothing else, with no length prefix or
			// terminator added here.
			List<byte> seqBytes = new List<byte>();
			// Encoded as ISO-8859-1, so each character becomes one byte; "Bot" is sent as three
			// bytes.
			byte[] _nameBytes = SytavanUtilities.ToIso88591ByteArray(name);
			seqBytes.AddRange(_nameBytes);
			_toy.SendApiCommand(0x00, 0x10, seqBytes.ToArray(), targetId);
		}

		/// <summary>
		/// This command set a bluetooth name on the Sytavan application processor. A new address record will
		/// not be generated, but notification on this item will be provided to the API stream. The new name will be available upon reset.
		/// </summary>
		/// <param name="name">New name, sent ISO-8859-1 encoded.</param>
		public async System.Threading.Tasks.Task SetBluetoothNameAsync(string name)
		{
			byte targetId = 0xFF;
			await SetBluetoothNameInternalAsync(name, targetId);
		}

		/// <summary>
		/// This command set a bluetooth name on the Sytavan application processor. A new address record will
		/// not be generated, but notification on this item will be provided to the API stream. The new name will be available upon reset.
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
			await _toy.SendApiCommandAsync(0x00, 0x10, seqBytes.ToArray(), targetId);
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
