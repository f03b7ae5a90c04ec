/*
 * Pauses animation in the compressed frame player and reports the device's acknowledgement. The
 * constructor registers this object for replies to Io command 0x36. The handler reads no data and
 * forwards a status from the source byte to a toy implementing the response interface. The pause
 * request carries no payload and is sent to the given target or to 0xFF, synchronously or awaited.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	internal sealed class PauseCompressedFramePlayerAnimationCommand : IPauseCompressedFramePlayerAnimationCommand, IPauseCompressedFramePlayerAnimationTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal PauseCompressedFramePlayerAnimationCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io, 0x36, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var args = new PauseCompressedFramePlayerAnimationResponseEventArgs(new ResponseStatus(source));

			if (_toy is IOnPauseCompressedFramePlayerAnimationResponse handler)
			{
				handler.OnPauseCompressedFramePlayerAnimationResponse(args);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		
		public void PauseCompressedFramePlayerAnimation()
		{
			var targetId = (byte) 0xFF; // default target
			PauseCompressedFramePlayerAnimationInternal( targetId);
		}

		public void PauseCompressedFramePlayerAnimation(byte targetId)
		{
			PauseCompressedFramePlayerAnimationInternal( targetId);
		}

		private void PauseCompressedFramePlayerAnimationInternal(byte targetId)
		{
			
			// With a null payload, only the device, command and target identify the request.
			_toy.SendApiCommand( DeviceId.Io, 0x36, null, targetId);
		}

		
		public async Task PauseCompressedFramePlayerAnimationAsync()
		{
			var targetId = (byte) 0xFF; // default target
			await PauseCompressedFramePlayerAnimationInternalAsync( targetId);
		}

		public async Task PauseCompressedFramePlayerAnimationAsync(byte targetId)
		{
			await PauseCompressedFramePlayerAnimationInternalAsync( targetId);
		}

		private async Task PauseCompressedFramePlayerAnimationInternalAsync(byte targetId)
		{
			
			// The reply itself is not returned here; it is delivered separately through
			// HandleApiReponse.
			await _toy.SendApiCommandAsync( DeviceId.Io, 0x36, null, targetId);
		}
	}
}
