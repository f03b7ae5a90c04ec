/*
 * Starts playback of an audio file at a given starting sector with a playback mode, and reports
 * the sector and mode read back from the reply. The constructor registers this object for Io
 * command 0x7. Each request sends a three-byte payload: the sector as two bytes, reversed from
 * BitConverter order, followed by the mode byte. The reply is parsed in the same layout into event
 * arguments, which go to a toy implementing IOnPlayAudioFile.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	internal sealed class PlayAudioFileCommand : IPlayAudioFileCommand, IPlayAudioFileTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal PlayAudioFileCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io, 0x7, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// A null or empty reply raises no callback and skips the reads below.
			if (data == null || data.Length == 0) return;

			var received = new List<byte>(data);
			var offset = 0;

			//Parse Bytes We Received Here
			var startingSector = received.GetRange(offset, 2);
                // Reversing before conversion reads the sector high byte first on a little-endian
                // host, so bytes 00 10 become 0x0010, which is 16.
                startingSector.Reverse();
                var startingSectorTemp = System.BitConverter.ToUInt16(startingSector.ToArray(), 0);
                offset += 2;
			// The mode byte follows the two sector bytes at offset 2 and is cast to the enum
			// without checking that it is a defined value.
			AudioPlaybackModes audioPlaybackMode = (AudioPlaybackModes)received.GetRange(offset, 1)[0];
            offset++;

			var args = new PlayAudioFileEventArgs(new ResponseStatus(source), startingSectorTemp, audioPlaybackMode);

			if (_toy is IOnPlayAudioFile handler)
			{
				handler.OnPlayAudioFile(args);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		
		public void PlayAudioFile(ushort startingSector, AudioPlaybackModes audioPlaybackMode)
		{
			var targetId = (byte) 0xFF; // default target
			// Both overloads share one private builder; the shorter one only supplies 0xFF as the
			// target.
			PlayAudioFileInternal( startingSector,  audioPlaybackMode,  targetId);
		}

		public void PlayAudioFile(ushort startingSector, AudioPlaybackModes audioPlaybackMode, byte targetId)
		{
			PlayAudioFileInternal( startingSector,  audioPlaybackMode,  targetId);
		}

		private void PlayAudioFileInternal(ushort startingSector, AudioPlaybackModes audioPlaybackMode, byte targetId)
		{
			
			var apiPayload = new List<byte>();
			                // BitConverter yields the host's byte order, and reversing it on a
			                // little-endian host puts the high byte first. So sector 0x0102 (258)
			                // is sent as 01 02, then the mode byte, for a three-byte payload.
			                var startingSectorBytes = BitConverter.GetBytes(startingSector);
							Array.Reverse(startingSectorBytes);
							apiPayload.AddRange(startingSectorBytes);
						apiPayload.Add((byte)audioPlaybackMode);
			_toy.SendApiCommand( DeviceId.Io, 0x7, apiPayload.ToArray(), targetId);
		}

		
		public async Task PlayAudioFileAsync(ushort startingSector, AudioPlaybackModes audioPlaybackMode)
		{
			var targetId = (byte) 0xFF; // default target
			await PlayAudioFileInternalAsync( startingSector,  audioPlaybackMode,  targetId);
		}

		public async Task PlayAudioFileAsync(ushort startingSector, AudioPlaybackModes audioPlaybackMode, byte targetId)
		{
			await PlayAudioFileInternalAsync( startingSector,  audioPlaybackMode,  targetId);
		}

		private async Task PlayAudioFileInternalAsync(ushort startingSector, AudioPlaybackModes audioPlaybackMode, byte targetId)
		{
			
			var apiPayload = new List<byte>();
			                // Uses the same layout as the synchronous builder, so both paths send
			                // identical bytes.
			                var startingSectorBytes = BitConverter.GetBytes(startingSector);
							Array.Reverse(startingSectorBytes);
							apiPayload.AddRange(startingSectorBytes);
						apiPayload.Add((byte)audioPlaybackMode);
			await _toy.SendApiCommandAsync( DeviceId.Io, 0x7, apiPayload.ToArray(), targetId);
		}
	}
}
