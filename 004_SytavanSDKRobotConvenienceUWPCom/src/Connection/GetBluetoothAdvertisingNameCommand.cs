using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection
{
	/// <summary>
	/// Get the Bluetooth Advertising Name of Sytavan's Bluetooth LE chipset.
	/// 
	/// The Advertising Name is the Device Name reported in the UUID when your device scans during discovery.
	/// The Advertising Name can only be changed by calling the @ref SetBluetoothNameCommand Set Bluetooth Name
	/// followed by a power cycle of Sytavan or a call to Jump To Bootloader.
	/// </summary>
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection.IGetBluetoothAdvertisingNameCommand" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection.IGetBluetoothAdvertisingNameTargetCommand" />
	sealed class GetBluetoothAdvertisingNameCommand : IGetBluetoothAdvertisingNameCommand, IGetBluetoothAdvertisingNameTargetCommand,
											API.IApiResponseHandler
	{
		/// <summary>
		/// The toy that sends this request and receives the reply carrying the name.
		/// </summary>
		private readonly Toy _toy;

		internal GetBluetoothAdvertisingNameCommand(Toy toy)
		{
			_toy = toy;
			// Registers for device ID 0x19, command ID 0x05, matching the pair the send methods
			// use.
			_toy.RegisterApiResponseHandler(0x19, 0x05, this);
		}


		#region API Response Handler

		void API.IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// An empty or null reply is dropped without raising an event, so callers get nothing
			// for a reply with no name.
			if (data == null || data.Length == 0) { return; }
			List<byte> dataList = new List<byte>(data);
			// The name starts at the first payload byte.
			int byteOffset = 0x00;
			// GetStringBytes takes the name's bytes from that offset.
			List<byte> nameBytes = SytavanUtilities.GetStringBytes(dataList, byteOffset);
			string name = SytavanUtilities.GetStringFromBytes(nameBytes);
			// Advances past the name; nothing reads the offset afterwards, but it marks where any
			// later field would start.
			byteOffset += nameBytes.Count;

			GetBluetoothAdvertisingNameResponseEventArgs eventArgs = new GetBluetoothAdvertisingNameResponseEventArgs(new ResponseStatus(source), name);
			// The event is raised only when the toy implements
			// IOnGetBluetoothAdvertisingNameResponse.
			if (_toy is IOnGetBluetoothAdvertisingNameResponse receiver)
			{
				receiver.OnGetBluetoothAdvertisingNameResponse(eventArgs);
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
		/// Get the Bluetooth Advertising Name of Sytavan's Bluetooth LE chipset.
		/// 
		/// The Advertising Name is the Device Name reported in the UUID when your device scans during discovery.
		/// The Advertising Name can only be changed by calling the @ref SetBluetoothNameCommand Set Bluetooth Name
		/// followed by a power cycle of Sytavan or a call to Jump To Bootloader.
		/// </summary>
		public void GetBluetoothAdvertisingName()
		{
			// 0xFF is the default target for the overloads without a targetId.
			byte targetId = 0xFF;
			GetBluetoothAdvertisingNameInternal(targetId);
		}

		/// <summary>
		/// Get the Bluetooth Advertising Name of Sytavan's Bluetooth LE chipset.
		/// 
		/// The Advertising Name is the Device Name reported in the UUID when your device scans during discovery.
		/// The Advertising Name can only be changed by calling the @ref SetBluetoothNameCommand Set Bluetooth Name
		/// followed by a power cycle of Sytavan or a call to Jump To Bootloader.
		/// </summary>
		/// <param name="targetId">targetId</param>
		public void GetBluetoothAdvertisingName(byte targetId)
		{
			GetBluetoothAdvertisingNameInternal(targetId);
		}

		private void GetBluetoothAdvertisingNameInternal(byte targetId)
		{
			// The request has no payload; the name comes back in the reply.
			_toy.SendApiCommand(0x19, 0x05, null, targetId);
		}

		/// <summary>
		/// Get the Bluetooth Advertising Name of Sytavan's Bluetooth LE chipset.
		/// 
		/// The Advertising Name is the Device Name reported in the UUID when your device scans during discovery.
		/// The Advertising Name can only be changed by calling the @ref SetBluetoothNameCommand Set Bluetooth Name
		/// followed by a power cycle of Sytavan or a call to Jump To Bootloader.
		/// </summary>
		public async System.Threading.Tasks.Task GetBluetoothAdvertisingNameAsync()
		{
			byte targetId = 0xFF;
			await GetBluetoothAdvertisingNameInternalAsync(targetId);
		}

		/// <summary>
		/// Get the Bluetooth Advertising Name of Sytavan's Bluetooth LE chipset.
		/// 
		/// The Advertising Name is the Device Name reported in the UUID when your device scans during discovery.
		/// The Advertising Name can only be changed by calling the @ref SetBluetoothNameCommand Set Bluetooth Name
		/// followed by a power cycle of Sytavan or a call to Jump To Bootloader.
		/// </summary>
		/// <param name="targetId">targetId</param>
		public async System.Threading.Tasks.Task GetBluetoothAdvertisingNameAsync(byte targetId)
		{
			await GetBluetoothAdvertisingNameInternalAsync(targetId);
		}

		private async System.Threading.Tasks.Task GetBluetoothAdvertisingNameInternalAsync(byte targetId)
		{
			await _toy.SendApiCommandAsync(0x19, 0x05, null, targetId);
		}

		#endregion
	}

	public sealed class GetBluetoothAdvertisingNameResponseEventArgs : EventArgs
	{
		public string Name { get; private set; }
		public IResponseStatus ResponseStatus { get; private set; }

		public GetBluetoothAdvertisingNameResponseEventArgs(IResponseStatus responseStatus, string name)
		{
			this.Name = name;
			this.ResponseStatus = responseStatus;
		}
	}
}
