/*
 * Sends the I/O command numbered 69, which sets the active color palette, and reports the device's
 * reply back to the toy. The constructor registers this object with the toy for that command. The
 * public overloads pass through a sync builder or an async builder, and both send the palette
 * bytes as the whole payload. The reply handler reads no payload bytes. It raises
 * OnSetActiveColorPaletteResponse with a status built from the source byte, provided the toy
 * implements that interface.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	///<inheritdoc cref="ISetActiveColorPaletteCommand"/>
	internal sealed class SetActiveColorPaletteCommand : ISetActiveColorPaletteCommand, ISetActiveColorPaletteTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal SetActiveColorPaletteCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io /* OSToyDID */, 69 /* Set Active Color Palette */, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// The reply's data and dataLength are not read. The status is taken solely from the
			// source byte.
			var eventArgs = new SetActiveColorPaletteResponseEventArgs(new Convenience.UWP.API.ResponseStatus(source));

			// If the toy does not implement this interface, the reply is dropped.
			if (_toy is IOnSetActiveColorPaletteResponse eventHandler)
			{
				eventHandler.OnSetActiveColorPaletteResponse(eventArgs);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		///<inheritdoc cref="ISetActiveColorPaletteCommand.SetActiveColorPalette(byte[])"/>
		public void SetActiveColorPalette(byte[] rgbIndexBytes)
		{
			// The overloads that take no target id send 255 as the target id.
			byte targetId = 255;
			SetActiveColorPaletteInternal(rgbIndexBytes, targetId);
		}

		///<inheritdoc cref="ISetActiveColorPaletteTargetCommand.SetActiveColorPalette(byte[], byte)"/>
		public void SetActiveColorPalette(byte[] rgbIndexBytes, byte targetId)
		{
			SetActiveColorPaletteInternal(rgbIndexBytes, targetId);
		}

		private void SetActiveColorPaletteInternal(byte[] rgbIndexBytes, byte targetId)
		{
			List<byte> data = new List<byte>();
			// The payload is the input bytes alone, with no count or header, capped at 48 bytes.
			// An empty array sends an empty payload, and a 60-byte array sends its first 48 bytes.
			// A null array throws at .Length.
			for (int i = 0; i < rgbIndexBytes.Length && i < 48; i++)
			{
				data.Add(rgbIndexBytes[i]);
			}
			_toy.SendApiCommand(DeviceId.Io /* OSToyDID */, 69 /* Set Active Color Palette */, data.ToArray(), targetId);
		}

		///<inheritdoc cref="ISetActiveColorPaletteCommand.SetActiveColorPaletteAsync(byte[])"/>
		public async System.Threading.Tasks.Task SetActiveColorPaletteAsync(byte[] rgbIndexBytes)
		{
			byte targetId = 255;
			await SetActiveColorPaletteInternalAsync(rgbIndexBytes, targetId);
		}

		///<inheritdoc cref="ISetActiveColorPaletteTargetCommand.SetActiveColorPaletteAsync(byte[], byte)"/>
		public async System.Threading.Tasks.Task SetActiveColorPaletteAsync(byte[] rgbIndexBytes, byte targetId)
		{
			await SetActiveColorPaletteInternalAsync(rgbIndexBytes, targetId);
		}

		/// <summary>
		/// This method builds the same payload as the sync builder, so both must change together,
		/// and the send is awaited.
		/// </summary>
		private async System.Threading.Tasks.Task SetActiveColorPaletteInternalAsync(byte[] rgbIndexBytes, byte targetId)
		{
			List<byte> data = new List<byte>();
			for (int i = 0; i < rgbIndexBytes.Length && i < 48; i++)
			{
				data.Add(rgbIndexBytes[i]);
			}
			await _toy.SendApiCommandAsync(DeviceId.Io /* OSToyDID */, 69 /* Set Active Color Palette */, data.ToArray(), targetId);
		}
	}
}
