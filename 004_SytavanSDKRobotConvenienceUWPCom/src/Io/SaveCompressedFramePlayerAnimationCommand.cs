/*
 * Sends the I/O command numbered 49, which saves a compressed frame-player animation, and reports
 * the device's reply back to the toy. The constructor registers this object as the toy's response
 * handler for that device and command. After that, any of the four public overloads can be called.
 * Each overload forwards to one of two private builders, one sync and one async, which pack the
 * same byte payload and hand it to the toy. When a reply is passed to HandleApiReponse, it takes
 * the first byte as the animation index. It then raises the toy's
 * OnSaveCompressedFramePlayerAnimationResponse callback, provided the toy implements that
 * interface.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	///<inheritdoc cref="ISaveCompressedFramePlayerAnimationCommand"/>
	internal sealed class SaveCompressedFramePlayerAnimationCommand : ISaveCompressedFramePlayerAnimationCommand, ISaveCompressedFramePlayerAnimationTargetCommand, IApiResponseHandler
	{
		/// <summary>
		/// The same toy is used to register this handler, to send every payload, and to receive the
		/// response callback through a type test.
		/// </summary>
		private readonly Toy _toy;

		internal SaveCompressedFramePlayerAnimationCommand(Toy toy)
		{
			_toy = toy;
			// The device id and command number given here must match the ones both send paths use.
			// If the number changes, all three places must change together.
			_toy.RegisterApiResponseHandler(DeviceId.Io /* OSToyDID */, 49 /* Save Compressed Frame Player Animation */, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// A null or empty reply returns without raising any callback. This check also
			// guarantees that index 0 exists for the single-byte read below.
			if (data == null || data.Length == 0)
			{
				return;
			}

			List<byte> byteData = new List<byte>(data);
			int dataIndex = 0;
			// Only the first byte is read, and any further bytes are ignored. dataLength plays no
			// part here, so a reply of {7, 9} yields AnimationIndex 7.
			byte AnimationIndex = byteData.GetRange(dataIndex, sizeof(byte))[0]; dataIndex += sizeof(byte);

			// The status is built solely from the source byte that came with the reply.
			var eventArgs = new SaveCompressedFramePlayerAnimationResponseEventArgs(new Convenience.UWP.API.ResponseStatus(source), AnimationIndex);

			// If the toy does not implement this callback interface, the parsed reply is dropped
			// silently.
			if (_toy is IOnSaveCompressedFramePlayerAnimationResponse eventHandler)
			{
				eventHandler.OnSaveCompressedFramePlayerAnimationResponse(eventArgs);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		///<inheritdoc cref="ISaveCompressedFramePlayerAnimationCommand.SaveCompressedFramePlayerAnimation(byte, byte, bool, byte, byte[], ushort, ushort[])"/>
		public void SaveCompressedFramePlayerAnimation(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes)
		{
			// The overloads that take no target id send 255 as the target id.
			byte targetId = 255;
			SaveCompressedFramePlayerAnimationInternal(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes, targetId);
		}

		///<inheritdoc cref="ISaveCompressedFramePlayerAnimationTargetCommand.SaveCompressedFramePlayerAnimation(byte, byte, bool, byte, byte[], ushort, ushort[], byte)"/>
		public void SaveCompressedFramePlayerAnimation(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes, byte targetId)
		{
			SaveCompressedFramePlayerAnimationInternal(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes, targetId);
		}

		/// <summary>
		/// Payload layout: animationIndex, speedFps, a fade flag (1 or 0), paletteColorCount, up to
		/// 48 palette bytes, a 2-byte frameCount, then 2 bytes per frame index. For example, 6
		/// palette bytes and 3 frames give 4 + 6 + 2 + 6 = 18 bytes.
		/// </summary>
		private void SaveCompressedFramePlayerAnimationInternal(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes, byte targetId)
		{
			List<byte> data = new List<byte>();
			data.Add(animationIndex);
			data.Add(speedFps);
			data.Add((byte)(isFadeEnabled ? 1 : 0));
			data.Add(paletteColorCount);
			// Palette bytes past the 48th are dropped without error. A null array throws
			// NullReferenceException at .Length. paletteColorCount is written exactly as given and
			// is not compared with the array length.
			for (int i = 0; i < paletteRgbValues.Length && i < 48; i++)
			{
				data.Add(paletteRgbValues[i]);
			}
			// BitConverter uses host byte order. On a little-endian host, the reversal puts the
			// high byte first, so frameCount 300 (0x012C) is sent as 0x01, 0x2C.
			byte[] frameCountBytes = BitConverter.GetBytes(frameCount);
			Array.Reverse(frameCountBytes);
			data.AddRange(frameCountBytes);
			// At most 600 indexes are sent, which is 1200 bytes. frameCount is not recomputed from
			// this array, so the two can differ.
			for (int i = 0; i < frameIndexes.Length && i < 600; i++)
			{
				byte[] byteArr = BitConverter.GetBytes(frameIndexes[i]);
				Array.Reverse(byteArr);
				data.AddRange(byteArr);
			}
			_toy.SendApiCommand(DeviceId.Io /* OSToyDID */, 49 /* Save Compressed Frame Player Animation */, data.ToArray(), targetId);
		}

		///<inheritdoc cref="ISaveCompressedFramePlayerAnimationCommand.SaveCompressedFramePlayerAnimationAsync(byte, byte, bool, byte, byte[], ushort, ushort[])"/>
		public async System.Threading.Tasks.Task SaveCompressedFramePlayerAnimationAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes)
		{
			byte targetId = 255;
			await SaveCompressedFramePlayerAnimationInternalAsync(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes, targetId);
		}

		///<inheritdoc cref="ISaveCompressedFramePlayerAnimationTargetCommand.SaveCompressedFramePlayerAnimationAsync(byte, byte, bool, byte, byte[], ushort, ushort[], byte)"/>
		public async System.Threading.Tasks.Task SaveCompressedFramePlayerAnimationAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes, byte targetId)
		{
			await SaveCompressedFramePlayerAnimationInternalAsync(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes, targetId);
		}

		/// <summary>
		/// This method builds the same byte layout as the sync builder, and any change to the
		/// format has to be made in both. Here the send is awaited instead.
		/// </summary>
		private async System.Threading.Tasks.Task SaveCompressedFramePlayerAnimationInternalAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes, byte targetId)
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
			byte[] frameCountBytes = BitConverter.GetBytes(frameCount);
			Array.Reverse(frameCountBytes);
			data.AddRange(frameCountBytes);
			for (int i = 0; i < frameIndexes.Length && i < 600; i++)
			{
				byte[] byteArr = BitConverter.GetBytes(frameIndexes[i]);
				Array.Reverse(byteArr);
				data.AddRange(byteArr);
			}
			await _toy.SendApiCommandAsync(DeviceId.Io /* OSToyDID */, 49 /* Save Compressed Frame Player Animation */, data.ToArray(), targetId);
		}
	}
}
