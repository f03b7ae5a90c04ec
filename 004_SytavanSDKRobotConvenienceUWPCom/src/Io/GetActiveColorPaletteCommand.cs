/*
 * Requests the device's active color palette and turns the reply into a byte array for the toy.
 * The constructor registers the object as the handler for Io command 0x44, so replies reach
 * HandleApiReponse. Every request method ends in one send of that command with no payload; they
 * differ only in sync or awaited sending and in the target byte. A parsed reply is handed on only
 * when the toy implements the matching response interface.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	internal sealed class GetActiveColorPaletteCommand : IGetActiveColorPaletteCommand, IGetActiveColorPaletteTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal GetActiveColorPaletteCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io, 0x44, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// A null or empty reply produces no callback at all.
			if (data == null || data.Length == 0) return;

			var received = new List<byte>(data);
			var offset = 0;

			//Parse Bytes We Received Here
			var colorPaletteData = new List<byte>();
			// Copies at most 48 bytes, one per pass, and stops early at dataLength, so a reply
			// with dataLength 30 yields a 30-byte array and one with 60 is cut to 48.
			for (var i = 0; i < 48; i++)
			{
				if (offset >= dataLength) break;
				var colorPaletteDataTemp = received.GetRange(offset, 1)[0];
                offset++;
                colorPaletteData.Add(colorPaletteDataTemp);
            }

			var args = new GetActiveColorPaletteResponseEventArgs(new ResponseStatus(source), colorPaletteData.ToArray());

			if (_toy is IOnGetActiveColorPaletteResponse handler)
			{
				handler.OnGetActiveColorPaletteResponse(args);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		
		public void GetActiveColorPalette()
		{
			var targetId = (byte) 0xFF; // default target
			// Both overloads funnel into the same private sender, so the parameterless form is the
			// targeted one with 0xFF filled in.
			GetActiveColorPaletteInternal( targetId);
		}

		public void GetActiveColorPalette(byte targetId)
		{
			GetActiveColorPaletteInternal( targetId);
		}

		private void GetActiveColorPaletteInternal(byte targetId)
		{
			
			_toy.SendApiCommand( DeviceId.Io, 0x44, null, targetId);
		}

		
		public async Task GetActiveColorPaletteAsync()
		{
			var targetId = (byte) 0xFF; // default target
			await GetActiveColorPaletteInternalAsync( targetId);
		}

		public async Task GetActiveColorPaletteAsync(byte targetId)
		{
			await GetActiveColorPaletteInternalAsync( targetId);
		}

		private async Task GetActiveColorPaletteInternalAsync(byte targetId)
		{
			
			await _toy.SendApiCommandAsync( DeviceId.Io, 0x44, null, targetId);
		}
	}
}
