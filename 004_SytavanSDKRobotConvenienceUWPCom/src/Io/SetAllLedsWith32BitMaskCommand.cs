/*
 * Sends the I/O command numbered 26, which sets LEDs using a 32-bit mask plus brightness bytes,
 * and reports the device's reply back to the toy. The constructor registers this object with the
 * toy for that command. Every public overload routes to a sync builder or an async builder, and
 * both pack the same payload and pass it to the toy. The reply handler skips the payload entirely.
 * It raises OnSetAllLedsWith32BitMaskResponse with a status built from the source byte, provided
 * the toy implements that interface.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	///<inheritdoc cref="ISetAllLedsWith32BitMaskCommand"/>
	internal sealed class SetAllLedsWith32BitMaskCommand : ISetAllLedsWith32BitMaskCommand, ISetAllLedsWith32BitMaskTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal SetAllLedsWith32BitMaskCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io /* OSToyDID */, 26 /* Set All LEDs With 32-Bit Mask */, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// Reply bytes are not read. The status comes from the source byte only.
			var eventArgs = new SetAllLedsWith32BitMaskResponseEventArgs(new Convenience.UWP.API.ResponseStatus(source));

			// If the toy lacks this callback interface, the reply is dropped.
			if (_toy is IOnSetAllLedsWith32BitMaskResponse eventHandler)
			{
				eventHandler.OnSetAllLedsWith32BitMaskResponse(eventArgs);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		///<inheritdoc cref="ISetAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMask(uint, byte[])"/>
		public void SetAllLedsWith32BitMask(uint ledGroup, byte[] ledBrightnessValues)
		{
			// The overloads that take no target id send 255 as the target id.
			byte targetId = 255;
			SetAllLedsWith32BitMaskInternal(ledGroup, ledBrightnessValues, targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith32BitMaskTargetCommand.SetAllLedsWith32BitMask(uint, byte[], byte)"/>
		public void SetAllLedsWith32BitMask(uint ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			SetAllLedsWith32BitMaskInternal(ledGroup, ledBrightnessValues, targetId);
		}

		/// <summary>
		/// Payload layout: the 4-byte mask, then up to 32 brightness bytes, for at most 36 bytes.
		/// The brightness count is not checked against the mask bits.
		/// </summary>
		private void SetAllLedsWith32BitMaskInternal(uint ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			List<byte> data = new List<byte>();
			// On a little-endian host, the reversal sends the most significant byte first, so
			// 0x00000103 becomes 0x00, 0x00, 0x01, 0x03.
			byte[] ledGroupBytes = BitConverter.GetBytes(ledGroup);
			Array.Reverse(ledGroupBytes);
			data.AddRange(ledGroupBytes);
			// Only the first 32 brightness bytes are sent, an empty array sends just the mask, and
			// a null array throws at .Length.
			for (int i = 0; i < ledBrightnessValues.Length && i < 32; i++)
			{
				data.Add(ledBrightnessValues[i]);
			}
			_toy.SendApiCommand(DeviceId.Io /* OSToyDID */, 26 /* Set All LEDs With 32-Bit Mask */, data.ToArray(), targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith32BitMaskCommand.SetAllLedsWith32BitMaskAsync(uint, byte[])"/>
		public async System.Threading.Tasks.Task SetAllLedsWith32BitMaskAsync(uint ledGroup, byte[] ledBrightnessValues)
		{
			byte targetId = 255;
			await SetAllLedsWith32BitMaskInternalAsync(ledGroup, ledBrightnessValues, targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith32BitMaskTargetCommand.SetAllLedsWith32BitMaskAsync(uint, byte[], byte)"/>
		public async System.Threading.Tasks.Task SetAllLedsWith32BitMaskAsync(uint ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			await SetAllLedsWith32BitMaskInternalAsync(ledGroup, ledBrightnessValues, targetId);
		}

		/// <summary>
		/// This method mirrors the sync builder's layout, so a format change must go into both. The
		/// toy call is awaited.
		/// </summary>
		private async System.Threading.Tasks.Task SetAllLedsWith32BitMaskInternalAsync(uint ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			List<byte> data = new List<byte>();
			byte[] ledGroupBytes = BitConverter.GetBytes(ledGroup);
			Array.Reverse(ledGroupBytes);
			data.AddRange(ledGroupBytes);
			for (int i = 0; i < ledBrightnessValues.Length && i < 32; i++)
			{
				data.Add(ledBrightnessValues[i]);
			}
			await _toy.SendApiCommandAsync(DeviceId.Io /* OSToyDID */, 26 /* Set All LEDs With 32-Bit Mask */, data.ToArray(), targetId);
		}
	}
}
