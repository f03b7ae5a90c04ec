/*
 * Sends the I/O command numbered 65, which saves a compressed frame-player animation's header and
 * palette without any frame data, and reports the device's reply back to the toy. The constructor
 * registers this object with the toy for that device and command. The four public overloads route
 * through a sync builder or an async builder, and both pack the same payload. When a reply is
 * passed to HandleApiReponse, it copies up to 50 of its bytes into a confirmation serial. It then
 * raises OnSaveCompressedFramePlayerAnimationWithoutFramesResponse, provided the toy implements
 * that callback interface.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	///<inheritdoc cref="ISaveCompressedFramePlayerAnimationWithoutFramesCommand"/>
	internal sealed class SaveCompressedFramePlayerAnimationWithoutFramesCommand : ISaveCompressedFramePlayerAnimationWithoutFramesCommand, ISaveCompressedFramePlayerAnimationWithoutFramesTargetCommand, IApiResponseHandler
	{
		/// <summary>
		/// The same toy is used to register this handler, to carry every outgoing payload, and to
		/// receive the response callback through a type test.
		/// </summary>
		private readonly Toy _toy;

		internal SaveCompressedFramePlayerAnimationWithoutFramesCommand(Toy toy)
		{
			_toy = toy;
			// The command number registered here must match the one both send paths use.
			_toy.RegisterApiResponseHandler(DeviceId.Io /* OSToyDID */, 65 /* Save Compressed Frame Player Animation Without Frames */, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// A null or empty reply ends handling with no callback, so no confirmation serial is
			// reported.
			if (data == null || data.Length == 0)
			{
				return;
			}

			List<byte> byteData = new List<byte>(data);
			int dataIndex = 0;
			List<byte> ConfirmationSerial = new List<byte>();
			// The copy stops at 50 bytes or at dataLength, whichever comes first. If dataLength is
			// 8, all 8 bytes are copied. If data and dataLength are both 70, only the first 50 are
			// kept.
			for (int index = 0; index < 50 /* ByteConstants Max Byte Size */; index++)
			{
				if (dataIndex >= dataLength)
				{
					break;
				}
				// GetRange(dataIndex, 1)[0] reads exactly the byte at dataIndex, and dataIndex
				// then advances by one.
				byte byteVal = byteData.GetRange(dataIndex, 1 /* ByteConstants Uint8 Byte Size */)[0]; dataIndex += 1; /* ByteConstants Uint8 Byte Size */
				ConfirmationSerial.Add(byteVal);
			}

			// The status comes from the source byte alone. The serial is handed over as a new
			// array holding the bytes collected above.
			var eventArgs = new SaveCompressedFramePlayerAnimationWithoutFramesResponseEventArgs(new Convenience.UWP.API.ResponseStatus(source), ConfirmationSerial.ToArray());

			// If the toy does not implement this interface, the parsed reply is discarded.
			if (_toy is IOnSaveCompressedFramePlayerAnimationWithoutFramesResponse eventHandler)
			{
				eventHandler.OnSaveCompressedFramePlayerAnimationWithoutFramesResponse(eventArgs);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		///<inheritdoc cref="ISaveCompressedFramePlayerAnimationWithoutFramesCommand.SaveCompressedFramePlayerAnimationWithoutFrames(byte, byte, bool, byte, byte[], ushort)"/>
		public void SaveCompressedFramePlayerAnimationWithoutFrames(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort totalFrameCount)
		{
			// The overloads that take no target id send 255 as the target id.
			byte targetId = 255;
			SaveCompressedFramePlayerAnimationWithoutFramesInternal(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, totalFrameCount, targetId);
		}

		///<inheritdoc cref="ISaveCompressedFramePlayerAnimationWithoutFramesTargetCommand.SaveCompressedFramePlayerAnimationWithoutFrames(byte, byte, bool, byte, byte[], ushort, byte)"/>
		public void SaveCompressedFramePlayerAnimationWithoutFrames(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort totalFrameCount, byte targetId)
		{
			SaveCompressedFramePlayerAnimationWithoutFramesInternal(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, totalFrameCount, targetId);
		}

		/// <summary>
		/// Payload layout: animationIndex, speedFps, a fade flag (1 or 0), paletteColorCount, up to
		/// 48 palette bytes, then a 2-byte totalFrameCount, giving at most 54 bytes. With 9 palette
		/// bytes and totalFrameCount 1000 (0x03E8), the payload is 15 bytes, ending 0x03, 0xE8 on a
		/// little-endian host.
		/// </summary>
		private void SaveCompressedFramePlayerAnimationWithoutFramesInternal(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort totalFrameCount, byte targetId)
		{
			List<byte> data = new List<byte>();
			data.Add(animationIndex);
			data.Add(speedFps);
			data.Add((byte)(isFadeEnabled ? 1 : 0));
			data.Add(paletteColorCount);
			// Palette bytes beyond 48 are dropped. paletteRgbValues must not be null, because its
			// Length is read.
			for (int i = 0; i < paletteRgbValues.Length && i < 48; i++)
			{
				data.Add(paletteRgbValues[i]);
			}
			byte[] totalFrameCountBytes = BitConverter.GetBytes(totalFrameCount);
			// Reversing the bytes makes the count high byte first on a little-endian host, which
			// matches the other 2-byte fields in these commands.
			Array.Reverse(totalFrameCountBytes);
			data.AddRange(totalFrameCountBytes);
			_toy.SendApiCommand(DeviceId.Io /* OSToyDID */, 65 /* Save Compressed Frame Player Animation Without Frames */, data.ToArray(), targetId);
		}

		///<inheritdoc cref="ISaveCompressedFramePlayerAnimationWithoutFramesCommand.SaveCompressedFramePlayerAnimationWithoutFramesAsync(byte, byte, bool, byte, byte[], ushort)"/>
		public async System.Threading.Tasks.Task SaveCompressedFramePlayerAnimationWithoutFramesAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort totalFrameCount)
		{
			byte targetId = 255;
			await SaveCompressedFramePlayerAnimationWithoutFramesInternalAsync(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, totalFrameCount, targetId);
		}

		///<inheritdoc cref="ISaveCompressedFramePlayerAnimationWithoutFramesTargetCommand.SaveCompressedFramePlayerAnimationWithoutFramesAsync(byte, byte, bool, byte, byte[], ushort, byte)"/>
		public async System.Threading.Tasks.Task SaveCompressedFramePlayerAnimationWithoutFramesAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort totalFrameCount, byte targetId)
		{
			await SaveCompressedFramePlayerAnimationWithoutFramesInternalAsync(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, totalFrameCount, targetId);
		}

		/// <summary>
		/// This method packs bytes identically to the sync builder, and a format change must be
		/// applied to both. Only the awaited send differs.
		/// </summary>
		private async System.Threading.Tasks.Task SaveCompressedFramePlayerAnimationWithoutFramesInternalAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort totalFrameCount, byte targetId)
		{
			List<byte> data = new List<byte>();
			data.Add(animationIndex);
			data.Add(speedFps);
			data.Add((byte)(isFadeEnabled ? 1 : 0));
			data.Add(paletteColorCount);
			for (int i = 0; i < paletteRgbValues.Length && i < 48; i++)
			{
				data.Add(paletteRgbValues[i]);
			}
			byte[] totalFrameCountBytes = BitConverter.GetBytes(totalFrameCount);
			Array.Reverse(totalFrameCountBytes);
			data.AddRange(totalFrameCountBytes);
			await _toy.SendApiCommandAsync(DeviceId.Io /* OSToyDID */, 65 /* Save Compressed Frame Player Animation Without Frames */, data.ToArray(), targetId);
		}
	}
}
