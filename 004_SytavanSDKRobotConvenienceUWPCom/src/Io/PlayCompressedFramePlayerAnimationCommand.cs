/*
 * Plays an animation from the compressed frame player by index and reports the device's
 * acknowledgement. Construction registers the object for replies to Io command 0x32. The handler
 * ignores reply bytes and forwards a status from the source byte if the toy implements the
 * response interface. Each request carries a single byte, the animation index, sent synchronously
 * or awaited to the given target or 0xFF.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	internal sealed class PlayCompressedFramePlayerAnimationCommand : IPlayCompressedFramePlayerAnimationCommand, IPlayCompressedFramePlayerAnimationTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal PlayCompressedFramePlayerAnimationCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io, 0x32, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var args = new PlayCompressedFramePlayerAnimationResponseEventArgs(new ResponseStatus(source));

			if (_toy is IOnPlayCompressedFramePlayerAnimationResponse handler)
			{
				handler.OnPlayCompressedFramePlayerAnimationResponse(args);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		
		public void PlayCompressedFramePlayerAnimation(byte animationIndex)
		{
			var targetId = (byte) 0xFF; // default target
			// Shares the private sender with the targeted overload; only the target byte differs.
			PlayCompressedFramePlayerAnimationInternal( animationIndex,  targetId);
		}

		public void PlayCompressedFramePlayerAnimation(byte animationIndex, byte targetId)
		{
			PlayCompressedFramePlayerAnimationInternal( animationIndex,  targetId);
		}

		private void PlayCompressedFramePlayerAnimationInternal(byte animationIndex, byte targetId)
		{
			
			var apiPayload = new List<byte>();
						// The payload is exactly one byte, so index 3 is sent as 03 and any index
						// from 0 to 255 fits.
						apiPayload.Add(animationIndex);
			_toy.SendApiCommand( DeviceId.Io, 0x32, apiPayload.ToArray(), targetId);
		}

		
		public async Task PlayCompressedFramePlayerAnimationAsync(byte animationIndex)
		{
			var targetId = (byte) 0xFF; // default target
			await PlayCompressedFramePlayerAnimationInternalAsync( animationIndex,  targetId);
		}

		public async Task PlayCompressedFramePlayerAnimationAsync(byte animationIndex, byte targetId)
		{
			await PlayCompressedFramePlayerAnimationInternalAsync( animationIndex,  targetId);
		}

		private async Task PlayCompressedFramePlayerAnimationInternalAsync(byte animationIndex, byte targetId)
		{
			
			var apiPayload = new List<byte>();
						// Uses the same single-byte payload as the synchronous path.
						apiPayload.Add(animationIndex);
			await _toy.SendApiCommandAsync( DeviceId.Io, 0x32, apiPayload.ToArray(), targetId);
		}
	}
}
