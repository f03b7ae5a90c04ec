/*
 * Sends the I/O command numbered 28, which sets LEDs using an 8-bit mask plus brightness bytes,
 * and reports the device's reply back to the toy. The constructor registers this object with the
 * toy for that command. The four public overloads reach a sync builder or an async builder, and
 * both assemble the same payload for the toy to send. The reply handler ignores the payload. It
 * raises OnSetAllLedsWith8BitMaskResponse with a status built from the source byte, provided the
 * toy implements that interface.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	///<inheritdoc cref="ISetAllLedsWith8BitMaskCommand"/>
	internal sealed class SetAllLedsWith8BitMaskCommand : ISetAllLedsWith8BitMaskCommand, ISetAllLedsWith8BitMaskTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal SetAllLedsWith8BitMaskCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io /* OSToyDID */, 28 /* Set All LEDs With 8-Bit Mask */, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// Reply data is not parsed. Only the source byte feeds the status.
			var eventArgs = new SetAllLedsWith8BitMaskResponseEventArgs(new Convenience.UWP.API.ResponseStatus(source));

			// If the toy does not implement this interface, the reply is discarded.
			if (_toy is IOnSetAllLedsWith8BitMaskResponse eventHandler)
			{
				eventHandler.OnSetAllLedsWith8BitMaskResponse(eventArgs);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		///<inheritdoc cref="ISetAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMask(byte, byte[])"/>
		public void SetAllLedsWith8BitMask(byte ledGroup, byte[] ledBrightnessValues)
		{
			// The overloads that take no target id send 255 as the target id.
			byte targetId = 255;
			SetAllLedsWith8BitMaskInternal(ledGroup, ledBrightnessValues, targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith8BitMaskTargetCommand.SetAllLedsWith8BitMask(byte, byte[], byte)"/>
		public void SetAllLedsWith8BitMask(byte ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			SetAllLedsWith8BitMaskInternal(ledGroup, ledBrightnessValues, targetId);
		}

		/// <summary>
		/// Payload layout: the 1-byte mask, then up to 8 brightness bytes, for at most 9 bytes. A
		/// single-byte mask needs no byte-order handling, unlike the wider mask commands.
		/// </summary>
		private void SetAllLedsWith8BitMaskInternal(byte ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			List<byte> data = new List<byte>();
			data.Add(ledGroup);
			// Extra brightness bytes past 8 are dropped, an empty array sends only the mask, and a
			// null array throws at .Length.
			for (int i = 0; i < ledBrightnessValues.Length && i < 8; i++)
			{
				data.Add(ledBrightnessValues[i]);
			}
			_toy.SendApiCommand(DeviceId.Io /* OSToyDID */, 28 /* Set All LEDs With 8-Bit Mask */, data.ToArray(), targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith8BitMaskCommand.SetAllLedsWith8BitMaskAsync(byte, byte[])"/>
		public async System.Threading.Tasks.Task SetAllLedsWith8BitMaskAsync(byte ledGroup, byte[] ledBrightnessValues)
		{
			byte targetId = 255;
			await SetAllLedsWith8BitMaskInternalAsync(ledGroup, ledBrightnessValues, targetId);
		}

		///<inheritdoc cref="ISetAllLedsWith8BitMaskTargetCommand.SetAllLedsWith8BitMaskAsync(byte, byte[], byte)"/>
		public async System.Threading.Tasks.Task SetAllLedsWith8BitMaskAsync(byte ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			await SetAllLedsWith8BitMaskInternalAsync(ledGroup, ledBrightnessValues, targetId);
		}

		/// <summary>
		/// This method produces the same payload as the sync builder, and the two must be kept in
		/// step. The send is awaited.
		/// </summary>
		private async System.Threading.Tasks.Task SetAllLedsWith8BitMaskInternalAsync(byte ledGroup, byte[] ledBrightnessValues, byte targetId)
		{
			List<byte> data = new List<byte>();
			data.Add(ledGroup);
			for (int i = 0; i < ledBrightnessValues.Length && i < 8; i++)
			{
				data.Add(ledBrightnessValues[i]);
			}
			await _toy.SendApiCommandAsync(DeviceId.Io /* OSToyDID */, 28 /* Set All LEDs With 8-Bit Mask */, data.ToArray(), targetId);
		}
	}
}
