using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection
{
	/// <summary>
	/// Get the current Bluetooth name of Sytavan's Bluetooth LE chipset.
	/// The @ref SetBluetoothNameCommand Set Bluetooth Name call can be used to change the Bluetooth name
	/// </summary>
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection.IGetBluetoothNameCommand" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection.IGetBluetoothNameTargetCommand" />
	sealed class GetBluetoothNameCommand : IGetBluetoothNameCommand, IGetBluetoothNameTargetCommand,
											API.IApiResponseHandler
	{
		/// <summary>
		/// The toy that sends this request and receives the reply carrying the name.
		/// </summary>
		private readonly Toy _toy;

		internal GetBluetoothNameCommand(Toy toy)
		{
			_toy = toy;
			// Registers for device ID 0x19, command ID 0x04, matching the pair the send methods
			// use.
			_toy.RegisterApiResponseHandler(0x19, 0x04, this);
		}


		#region API Response Handler

		void API.IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// An empty or null reply is dropped without raising an event.
			if (data == null || data.Length == 0) { return; }
			List<byte> dataList = new List<byte>(data);
			int byteOffset = 0x00;
			// The name is read starting at the first payload byte.
			List<byte> nameBytes = SytavanUtilities.GetStringBytes(dataList, byteOffset);
			string name = SytavanUtilities.GetStringFromBytes(nameBytes);
			// Advances past the name; the offset is not used afterwards.
			byteOffset += nameBytes.Count;

			GetBluetoothNameResponseEventArgs eventArgs = new GetBluetoothNameResponseEventArgs(new ResponseStatus(source), name);
			// The event is raised only when the toy implements IOnGetBluetoothNameResponse.
			if (_toy is IOnGetBluetoothNameResponse receiver)
			{
				receiver.OnGetBluetoothNameResponse(eventArgs);
			}
		}

		/// <summary>
		/// Failure replies are ignored; no event is raised.
		/// </summary>
		void API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		#endregion


		#region Command Support

		/// <summary>
		/// Get the current Bluetooth name of Sytavan's Bluetooth LE chipset.
		/// The @ref SetBluetoothNameCommand Set Bluetooth Name call can be used to change the Bluetooth name
		/// </summary>
		public void GetBluetoothName()
		{
			// 0xFF is the default target for the overloads without a targetId.
			byte targetId = 0xFF;
			GetBluetoothNameInternal(targetId);
		}

		/// <summary>
		/// Get the current Bluetooth name of Sytavan's Bluetooth LE chipset.
		/// The @ref SetBluetoothNameCommand Set Bluetooth Name call can be used to change the Bluetooth name
		/// </summary>
		/// <param name="targetId">targetId</param>
		public void GetBluetoothName(byte targetId)
		{
			GetBluetoothNameInternal(targetId);
		}

		private void GetBluetoothNameInternal(byte targetId)
		{
			_toy.SendApiCommand(0x19, 0x04, null, targetId);
		}

		/// <summary>
		/// Get the current Bluetooth name of Sytavan's Bluetooth LE chipset.
		/// The @ref SetBluetoothNameCommand Set Bluetooth Name call can be used to change the Bluetooth name
		/// </summary>
		public async System.Threading.Tasks.Task GetBluetoothNameAsync()
		{
			byte targetId = 0xFF;
			await GetBluetoothNameInternalAsync(targetId);
		}

		/// <summary>
		/// Get the current Bluetooth name of Sytavan's Bluetooth LE chipset.
		/// The @ref SetBluetoothNameCommand Set Bluetooth Name call can be used to change the Bluetooth name
		/// </summary>
		/// <param name="targetId">targetId</param>
		public async System.Threading.Tasks.Task GetBluetoothNameAsync(byte targetId)
		{
			await GetBluetoothNameInternalAsync(targetId);
		}

		private async System.Threading.Tasks.Task GetBluetoothNameInternalAsync(byte targetId)
		{
			await _toy.SendApiCommandAsync(0x19, 0x04, null, targetId);
		}

		#endregion
	}

	public sealed class GetBluetoothNameResponseEventArgs : EventArgs
	{
		public string Name { get; private set; }
		public IResponseStatus ResponseStatus { get; private set; }

		public GetBluetoothNameResponseEventArgs(IResponseStatus responseStatus, string name)
		{
			this.Name = name;
			this.ResponseStatus = responseStatus;
		}
	}
}
