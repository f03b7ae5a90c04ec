/*
 * Sends an override of the compressed frame player's global animation settings: a frame rate and a
 * fade option. The constructor registers this object for Io command 0x39. Replies are not read for
 * data; each becomes an event carrying only a status from the source byte, raised when the toy
 * implements the matching interface. Both request paths build the same two-byte payload and send
 * it to the given target or to 0xFF, one synchronously and one awaited.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	internal sealed class OverrideCompressedFramePlayerAnimationGlobalSettingsCommand : IOverrideCompressedFramePlayerAnimationGlobalSettingsCommand, IOverrideCompressedFramePlayerAnimationGlobalSettingsTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal OverrideCompressedFramePlayerAnimationGlobalSettingsCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io, 0x39, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var args = new OverrideCompressedFramePlayerAnimationGlobalSettingsResponseEventArgs(new ResponseStatus(source));

			if (_toy is IOnOverrideCompressedFramePlayerAnimationGlobalSettingsResponse handler)
			{
				handler.OnOverrideCompressedFramePlayerAnimationGlobalSettingsResponse(args);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		
		public void OverrideCompressedFramePlayerAnimationGlobalSettings(byte speedFps, FadeOverrideOptions fadeOption)
		{
			var targetId = (byte) 0xFF; // default target
			// Both public overloads end in the same private builder, so the two-argument form
			// differs from the three-argument one only by passing 0xFF.
			OverrideCompressedFramePlayerAnimationGlobalSettingsInternal( speedFps,  fadeOption,  targetId);
		}

		public void OverrideCompressedFramePlayerAnimationGlobalSettings(byte speedFps, FadeOverrideOptions fadeOption, byte targetId)
		{
			OverrideCompressedFramePlayerAnimationGlobalSettingsInternal( speedFps,  fadeOption,  targetId);
		}

		private void OverrideCompressedFramePlayerAnimationGlobalSettingsInternal(byte speedFps, FadeOverrideOptions fadeOption, byte targetId)
		{
			
			var apiPayload = new List<byte>();
						// The payload order is speedFps, then the fade option as one byte, so
						// speedFps 30 with an option whose value is 1 is sent as 1E 01.
						apiPayload.Add(speedFps);
						apiPayload.Add((byte)fadeOption);
			_toy.SendApiCommand( DeviceId.Io, 0x39, apiPayload.ToArray(), targetId);
		}

		
		public async Task OverrideCompressedFramePlayerAnimationGlobalSettingsAsync(byte speedFps, FadeOverrideOptions fadeOption)
		{
			var targetId = (byte) 0xFF; // default target
			await OverrideCompressedFramePlayerAnimationGlobalSettingsInternalAsync( speedFps,  fadeOption,  targetId);
		}

		public async Task OverrideCompressedFramePlayerAnimationGlobalSettingsAsync(byte speedFps, FadeOverrideOptions fadeOption, byte targetId)
		{
			await OverrideCompressedFramePlayerAnimationGlobalSettingsInternalAsync( speedFps,  fadeOption,  targetId);
		}

		private async Task OverrideCompressedFramePlayerAnimationGlobalSettingsInternalAsync(byte speedFps, FadeOverrideOptions fadeOption, byte targetId)
		{
			
			var apiPayload = new List<byte>();
						// Keeps the same order as the synchronous builder, since both send the
						// same command.
						apiPayload.Add(speedFps);
						apiPayload.Add((byte)fadeOption);
			await _toy.SendApiCommandAsync( DeviceId.Io, 0x39, apiPayload.ToArray(), targetId);
		}
	}
}
