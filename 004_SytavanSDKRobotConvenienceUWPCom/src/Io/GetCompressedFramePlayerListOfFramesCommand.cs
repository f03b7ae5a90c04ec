/*
 * Requests the list of frames known to the compressed frame player and decodes the reply as 16-bit
 * numbers. The constructor registers this object for replies to Io command 0x34. The request
 * overloads send that command with no payload. The handler turns the reply's bytes into a ushort
 * array and passes it, with a source-derived status, to a toy implementing the response interface.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	internal sealed class GetCompressedFramePlayerListOfFramesCommand : IGetCompressedFramePlayerListOfFramesCommand, IGetCompressedFramePlayerListOfFramesTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal GetCompressedFramePlayerListOfFramesCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io, 0x34, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			if (data == null || data.Length == 0) return;

			var received = new List<byte>(data);
			var offset = 0;

			//Parse Bytes We Received Here
			var listFrames = new List<ushort>();
			// Reads two bytes per entry, up to 1000 entries, and stops once offset reaches
			// dataLength, so a dataLength of 6 gives three values.
			for (var i = 0; i < 1000; i++)
			{
				if (offset >= dataLength) break;
				var listFram = received.GetRange(offset, 2);
                // Reversing the pair before BitConverter reads it makes the first byte the high
                // byte on a little-endian host, so bytes 01 02 become 0x0102, which is 258.
                listFram.Reverse();
                var listFramesTemp = System.BitConverter.ToUInt16(listFram.ToArray(), 0);
                offset += 2;
                listFrames.Add(listFramesTemp);
            }

			var args = new GetCompressedFramePlayerListOfFramesResponseEventArgs(new ResponseStatus(source), listFrames.ToArray());

			if (_toy is IOnGetCompressedFramePlayerListOfFramesResponse handler)
			{
				handler.OnGetCompressedFramePlayerListOfFramesResponse(args);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		
		public void GetCompressedFramePlayerListOfFrames()
		{
			var targetId = (byte) 0xFF; // default target
			GetCompressedFramePlayerListOfFramesInternal( targetId);
		}

		public void GetCompressedFramePlayerListOfFrames(byte targetId)
		{
			GetCompressedFramePlayerListOfFramesInternal( targetId);
		}

		private void GetCompressedFramePlayerListOfFramesInternal(byte targetId)
		{
			
			_toy.SendApiCommand( DeviceId.Io, 0x34, null, targetId);
		}

		
		public async Task GetCompressedFramePlayerListOfFramesAsync()
		{
			var targetId = (byte) 0xFF; // default target
			await GetCompressedFramePlayerListOfFramesInternalAsync( targetId);
		}

		public async Task GetCompressedFramePlayerListOfFramesAsync(byte targetId)
		{
			await GetCompressedFramePlayerListOfFramesInternalAsync( targetId);
		}

		private async Task GetCompressedFramePlayerListOfFramesInternalAsync(byte targetId)
		{
			
			await _toy.SendApiCommandAsync( DeviceId.Io, 0x34, null, targetId);
		}
	}
}
