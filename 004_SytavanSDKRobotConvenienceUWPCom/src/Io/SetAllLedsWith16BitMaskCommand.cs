/*
 * Sends the I/O command numbered 14, which sets LEDs using a 16-bit mask plus a list of brightness
 * bytes, and reports the device's reply back to the toy. The constructor registers this object
 * with the toy for that command. The four public overloads funnel into a sync builder or an async
 * builder, and both lay out the same payload before handing it to the toy. The reply handler
 * ignores the reply payload. It raises OnSetAllLedsWith16BitMaskResponse with a status built from
 * the source byte, provided the toy implements that interface.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	///<inheritdoc cref="ISetAllLedsWith16BitMaskCommand"/>
	internal sealed class SetAllLedsWith16BitMaskCommand : ISetAllLedsWith16BitMaskCommand, ISetAllLedsWith16BitMaskTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal SetAllLedsWith16BitMaskCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io /* OSToyDID */, 14 /* Set All LEDs With 16-Bit Mask */, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// Only the source byte is used. Reply data is never parsed for this command.
			var eventArgs = new SetAllLedsWith16BitMaskResponseEventArgs(new Convenience.UWP.API.ResponseStatus(source));

			// If the toy does not implement this interface, the reply goes nowhere.
			if (_toy is IOnSetAllLedsWith16BitMaskResponse eventHandler)
			{
				eventHandler.OnSetAllLedsWith16BitMaskResponse(eventArgs);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		///<inheritdoc cref="ISetAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMask(ushort, byte[])"/>
		public void SetAllLedsWith16BitMask(ushort ledGroup, byte[] ledBrightnessValues)
		{
			// The overloads that take no target id send 255 as the target id.
			byte targetId = 255;
			SetAllLedsWith16BitMaskInternal(ledGroup, ledBrightnessValues, targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith16BitMaskTargetCommand.SetAllLedsWith16BitMask(ushort, byte[], byte)"/>
		public void SetAllLedsWith16BitMask(ushort ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			SetAllLedsWith16BitMaskInternal(ledGroup, ledBrightnessValues, targetId);
		}

		/// <summary>
		/// Payload layout: the 2-byte mask, then up to 16 brightness bytes, for at most 18 bytes.
		/// The number of brightness bytes is not derived from how many mask bits are set.
		/// </summary>
		private void SetAllLedsWith16BitMaskInternal(ushort ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			List<byte> data = new List<byte>();
			// On a little-endian host, the reversal sends the mask high byte first, so ledGroup
			// 0x0005 goes out as 0x00, 0x05.
			byte[] ledGroupBytes = BitConverter.GetBytes(ledGroup);
			Array.Reverse(ledGroupBytes);
			data.AddRange(ledGroupBytes);
			// Brightness bytes beyond the 16th are dropped, an empty array sends only the mask,
			// and a null array throws at .Length.
			for (int i = 0; i < ledBrightnessValues.Length && i < 16; i++)
			{
				data.Add(ledBrightnessValues[i]);
			}
			_toy.SendApiCommand(DeviceId.Io /* OSToyDID */, 14 /* Set All LEDs With 16-Bit Mask */, data.ToArray(), targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith16BitMaskCommand.SetAllLedsWith16BitMaskAsync(ushort, byte[])"/>
		public async System.Threading.Tasks.Task SetAllLedsWith16BitMaskAsync(ushort ledGroup, byte[] ledBrightnessValues)
		{
			byte targetId = 255;
			await SetAllLedsWith16BitMaskInternalAsync(ledGroup, ledBrightnessValues, targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith16BitMaskTargetCommand.SetAllLedsWith16BitMaskAsync(ushort, byte[], byte)"/>
		public async System.Threading.Tasks.Task SetAllLedsWith16BitMaskAsync(ushort ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			await SetAllLedsWith16BitMaskInternalAsync(ledGroup, ledBrightnessValues, targetId);
		}

		/// <summary>
		/// This method uses the same layout as the sync builder, so edits must be mirrored in both.
		/// The send is awaited.
		/// </summary>
		private async System.Threading.Tasks.Task SetAllLedsWith16BitMaskInternalAsync(ushort ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			List<byte> data = new List<byte>();
			byte[] ledGroupBytes = BitConverter.GetBytes(ledGroup);
			Array.Reverse(ledGroupBytes);
			data.AddRange(ledGroupBytes);
			for (int i = 0; i < ledBrightnessValues.Length && i < 16; i++)
			{
				data.Add(ledBrightnessValues[i]);
			}
			await _toy.SendApiCommandAsync(DeviceId.Io /* OSToyDID */, 14 /* Set All LEDs With 16-Bit Mask */, data.ToArray(), targetId);
		}
	}
}
