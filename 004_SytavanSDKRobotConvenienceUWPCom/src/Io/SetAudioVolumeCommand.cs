/*
 * Sends the I/O command numbered 8, which sets the audio volume, and reports the device's reply
 * back to the toy. The constructor registers this object with the toy for that command. The public
 * overloads use a sync builder or an async builder, and both send a one-byte payload holding the
 * volume. The reply handler reads no payload. It raises OnSetAudioVolumeResponse with a status
 * built from the source byte, provided the toy implements that interface.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	///<inheritdoc cref="ISetAudioVolumeCommand"/>
	internal sealed class SetAudioVolumeCommand : ISetAudioVolumeCommand, ISetAudioVolumeTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal SetAudioVolumeCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io /* OSToyDID */, 8 /* Set Audio Volume */, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// The reply's bytes are ignored, and the status depends only on the source byte.
			var eventArgs = new SetAudioVolumeResponseEventArgs(new Convenience.UWP.API.ResponseStatus(source));

			// If the toy does not implement this interface, the reply is dropped.
			if (_toy is IOnSetAudioVolumeResponse eventHandler)
			{
				eventHandler.OnSetAudioVolumeResponse(eventArgs);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		///<inheritdoc cref="ISetAudioVolumeCommand.SetAudioVolume(byte)"/>
		public void SetAudioVolume(byte audioVolume)
		{
			// The overloads that take no target id send 255 as the target id.
			byte targetId = 255;
			SetAudioVolumeInternal(audioVolume, targetId);
		}

		///<inheritdoc cref="ISetAudioVolumeTargetCommand.SetAudioVolume(byte, byte)"/>
		public void SetAudioVolume(byte audioVolume, byte targetId)
		{
			SetAudioVolumeInternal(audioVolume, targetId);
		}

		private void SetAudioVolumeInternal(byte audioVolume, byte targetId)
		{
			List<byte> data = new List<byte>();
			// The volume is sent as a single raw byte, and no range check is applied here.
			data.Add(audioVolume);
			_toy.SendApiCommand(DeviceId.Io /* OSToyDID */, 8 /* Set Audio Volume */, data.ToArray(), targetId);
		}

		///<inheritdoc cref="ISetAudioVolumeCommand.SetAudioVolumeAsync(byte)"/>
		public async System.Threading.Tasks.Task SetAudioVolumeAsync(byte audioVolume)
		{
			byte targetId = 255;
			await SetAudioVolumeInternalAsync(audioVolume, targetId);
		}

		///<inheritdoc cref="ISetAudioVolumeTargetCommand.SetAudioVolumeAsync(byte, byte)"/>
		public async System.Threading.Tasks.Task SetAudioVolumeAsync(byte audioVolume, byte targetId)
		{
			await SetAudioVolumeInternalAsync(audioVolume, targetId);
		}

		/// <summary>
		/// This method builds the same one-byte payload as the sync builder, and the send is
		/// awaited.
		/// </summary>
		private async System.Threading.Tasks.Task SetAudioVolumeInternalAsync(byte audioVolume, byte targetId)
		{
			List<byte> data = new List<byte>();
			data.Add(audioVolume);
			await _toy.SendApiCommandAsync(DeviceId.Io /* OSToyDID */, 8 /* Set Audio Volume */, data.ToArray(), targetId);
		}
	}
}
