/*
 * Asks the device which frame-info type its compressed frame player uses and reports it as a
 * FrameInfoTypes value. Construction registers the object for replies to Io command 0x4c. Requests
 * carry no payload and go either synchronously or awaited to the chosen target, which is 0xFF when
 * none is given. The reply handler reads one byte and forwards it only to a toy implementing the
 * matching response interface.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	internal sealed class GetCompressedFramePlayerFrameInfoTypeCommand : IGetCompressedFramePlayerFrameInfoTypeCommand, IGetCompressedFramePlayerFrameInfoTypeTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal GetCompressedFramePlayerFrameInfoTypeCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io, 0x4c, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// Without this check the one-byte read below would fail on an empty reply.
			if (data == null || data.Length == 0) return;

			var received = new List<byte>(data);
			var offset = 0;

			//Parse Bytes We Received Here
			FrameInfoTypes frameInfoType = (FrameInfoTypes)received.GetRange(offset, 1)[0];
            offset++;

			// The first byte is cast straight to the enum; C# casts do not check that the value is
			// a defined member, so an unknown byte passes through as an unnamed FrameInfoTypes
			// value.
			var args = new GetCompressedFramePlayerFrameInfoTypeResponseEventArgs(new ResponseStatus(source), frameInfoType);

			if (_toy is IOnGetCompressedFramePlayerFrameInfoTypeResponse handler)
			{
				handler.OnGetCompressedFramePlayerFrameInfoTypeResponse(args);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		
		public void GetCompressedFramePlayerFrameInfoType()
		{
			var targetId = (byte) 0xFF; // default target
			// Shares the private sender with the targeted overload; only the target byte differs.
			GetCompressedFramePlayerFrameInfoTypeInternal( targetId);
		}

		public void GetCompressedFramePlayerFrameInfoType(byte targetId)
		{
			GetCompressedFramePlayerFrameInfoTypeInternal( targetId);
		}

		private void GetCompressedFramePlayerFrameInfoTypeInternal(byte targetId)
		{
			
			_toy.SendApiCommand( DeviceId.Io, 0x4c, null, targetId);
		}

		
		public async Task GetCompressedFramePlayerFrameInfoTypeAsync()
		{
			var targetId = (byte) 0xFF; // default target
			await GetCompressedFramePlayerFrameInfoTypeInternalAsync( targetId);
		}

		public async Task GetCompressedFramePlayerFrameInfoTypeAsync(byte targetId)
		{
			await GetCompressedFramePlayerFrameInfoTypeInternalAsync( targetId);
		}

		private async Task GetCompressedFramePlayerFrameInfoTypeInternalAsync(byte targetId)
		{
			
			await _toy.SendApiCommandAsync( DeviceId.Io, 0x4c, null, targetId);
		}
	}
}
