/*
 * Sends the I/O command numbered 27, which sets LEDs using a 64-bit mask plus brightness bytes,
 * and reports the device's reply back to the toy. The constructor registers this object with the
 * toy for that command. The four public overloads pass to a sync builder or an async builder, and
 * both write an identical payload before handing it to the toy. The reply handler does not parse
 * any payload. It raises OnSetAllLedsWith64BitMaskResponse with a status built from the source
 * byte, provided the toy implements that interface.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	///<inheritdoc cref="ISetAllLedsWith64BitMaskCommand"/>
	internal sealed class SetAllLedsWith64BitMaskCommand : ISetAllLedsWith64BitMaskCommand, ISetAllLedsWith64BitMaskTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal SetAllLedsWith64BitMaskCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io /* OSToyDID */, 27 /* Set All LEDs With 64-Bit Mask */, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// Reply data is ignored. The status is built solely from the source byte.
			var eventArgs = new SetAllLedsWith64BitMaskResponseEventArgs(new Convenience.UWP.API.ResponseStatus(source));

			// If the toy does not implement this interface, the reply is not delivered.
			if (_toy is IOnSetAllLedsWith64BitMaskResponse eventHandler)
			{
				eventHandler.OnSetAllLedsWith64BitMaskResponse(eventArgs);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		///<inheritdoc cref="ISetAllLedsWith64BitMaskCommand.SetAllLedsWith64BitMask(ulong, byte[])"/>
		public void SetAllLedsWith64BitMask(ulong ledGroup, byte[] ledBrightnessValues)
		{
			// The overloads that take no target id send 255 as the target id.
			byte targetId = 255;
			SetAllLedsWith64BitMaskInternal(ledGroup, ledBrightnessValues, targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith64BitMaskTargetCommand.SetAllLedsWith64BitMask(ulong, byte[], byte)"/>
		public void SetAllLedsWith64BitMask(ulong ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			SetAllLedsWith64BitMaskInternal(ledGroup, ledBrightnessValues, targetId);
		}

		/// <summary>
		/// Payload layout: the 8-byte mask, then up to 64 brightness bytes, for at most 72 bytes.
		/// The count of brightness bytes is independent of the mask.
		/// </summary>
		private void SetAllLedsWith64BitMaskInternal(ulong ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			List<byte> data = new List<byte>();
			// On a little-endian host, reversing the eight bytes puts the mask's most significant
			// byte first, so ledGroup 1 becomes seven 0x00 bytes followed by 0x01.
			byte[] ledGroupBytes = BitConverter.GetBytes(ledGroup);
			Array.Reverse(ledGroupBytes);
			data.AddRange(ledGroupBytes);
			// Brightness bytes after the 64th are dropped, and a null array throws at .Length.
			for (int i = 0; i < ledBrightnessValues.Length && i < 64; i++)
			{
				data.Add(ledBrightnessValues[i]);
			}
			_toy.SendApiCommand(DeviceId.Io /* OSToyDID */, 27 /* Set All LEDs With 64-Bit Mask */, data.ToArray(), targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith64BitMaskCommand.SetAllLedsWith64BitMaskAsync(ulong, byte[])"/>
		public async System.Threading.Tasks.Task SetAllLedsWith64BitMaskAsync(ulong ledGroup, byte[] ledBrightnessValues)
		{
			byte targetId = 255;
			await SetAllLedsWith64BitMaskInternalAsync(ledGroup, ledBrightnessValues, targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith64BitMaskTargetCommand.SetAllLedsWith64BitMaskAsync(ulong, byte[], byte)"/>
		public async System.Threading.Tasks.Task SetAllLedsWith64BitMaskAsync(ulong ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			await SetAllLedsWith64BitMaskInternalAsync(ledGroup, ledBrightnessValues, targetId);
		}

		/// <summary>
		/// This method keeps the same layout as the sync builder, so both must change together. The
		/// send is awaited.
		/// </summary>
		private async System.Threading.Tasks.Task SetAllLedsWith64BitMaskInternalAsync(ulong ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			List<byte> data = new List<byte>();
			byte[] ledGroupBytes = BitConverter.GetBytes(ledGroup);
			Array.Reverse(ledGroupBytes);
			data.AddRange(ledGroupBytes);
			for (int i = 0; i < ledBrightnessValues.Length && i < 64; i++)
			{
				data.Add(ledBrightnessValues[i]);
			}
			await _toy.SendApiCommandAsync(DeviceId.Io /* OSToyDID */, 27 /* Set All LEDs With 64-Bit Mask */, data.ToArray(), targetId);
		}
	}
}
