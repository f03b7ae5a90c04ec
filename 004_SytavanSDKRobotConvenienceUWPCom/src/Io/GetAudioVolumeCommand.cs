/*
 * Asks the device for its audio volume and reports the single byte it returns. Construction
 * registers this object for replies to Io command 0x9. The request overloads all send that command
 * without a payload, either synchronously or awaited, to the given or default target. The reply
 * handler wraps the first byte with a status built from the source byte.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	internal sealed class GetAudioVolumeCommand : IGetAudioVolumeCommand, IGetAudioVolumeTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal GetAudioVolumeCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io, 0x9, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// Null or empty replies are dropped without a callback, which also keeps the one-byte
			// read below in range.
			if (data == null || data.Length == 0) return;

			var received = new List<byte>(data);
			var offset = 0;

			//Parse Bytes We Received Here
			byte volume = received.GetRange(offset, 1)[0];
            offset++;

			// Only the first byte is used; any further bytes in the reply are ignored.
			var args = new GetAudioVolumeResponseEventArgs(new ResponseStatus(source), volume);

			if (_toy is IOnGetAudioVolumeResponse handler)
			{
				handler.OnGetAudioVolumeResponse(args);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		
		public void GetAudioVolume()
		{
			var targetId = (byte) 0xFF; // default target
			GetAudioVolumeInternal( targetId);
		}

		public void GetAudioVolume(byte targetId)
		{
			GetAudioVolumeInternal( targetId);
		}

		private void GetAudioVolumeInternal(byte targetId)
		{
			
			_toy.SendApiCommand( DeviceId.Io, 0x9, null, targetId);
		}

		
		public async Task GetAudioVolumeAsync()
		{
			var targetId = (byte) 0xFF; // default target
			await GetAudioVolumeInternalAsync( targetId);
		}

		public async Task GetAudioVolumeAsync(byte targetId)
		{
			await GetAudioVolumeInternalAsync( targetId);
		}

		private async Task GetAudioVolumeInternalAsync(byte targetId)
		{
			
			await _toy.SendApiCommandAsync( DeviceId.Io, 0x9, null, targetId);
		}
	}
}
