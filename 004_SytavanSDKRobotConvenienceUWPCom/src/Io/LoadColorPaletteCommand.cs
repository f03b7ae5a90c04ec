/*
 * Tells the device to load one of its colour palettes and reports the acknowledgement.
 * Construction registers the object for replies to Io command 0x47. The handler ignores any reply
 * bytes and, when the toy implements the response interface, forwards only a status built from the
 * source byte. The sync and async request paths each send a one-byte payload holding the palette
 * index, to the given target or 0xFF.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	internal sealed class LoadColorPaletteCommand : ILoadColorPaletteCommand, ILoadColorPaletteTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal LoadColorPaletteCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io, 0x47, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// No data check is needed here because the reply bytes are never read.
			var args = new LoadColorPaletteResponseEventArgs(new ResponseStatus(source));

			if (_toy is IOnLoadColorPaletteResponse handler)
			{
				handler.OnLoadColorPaletteResponse(args);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		
		public void LoadColorPalette(GarvoviaColorPaletteIndicies paletteIndex)
		{
			var targetId = (byte) 0xFF; // default target
			LoadColorPaletteInternal( paletteIndex,  targetId);
		}

		public void LoadColorPalette(GarvoviaColorPaletteIndicies paletteIndex, byte targetId)
		{
			LoadColorPaletteInternal( paletteIndex,  targetId);
		}

		private void LoadColorPaletteInternal(GarvoviaColorPaletteIndicies paletteIndex, byte targetId)
		{
			
			var apiPayload = new List<byte>();
						// The enum value is narrowed to a single byte, so the palette index sent
						// is the low byte of the enum's numeric value.
						apiPayload.Add((byte)paletteIndex);
			_toy.SendApiCommand( DeviceId.Io, 0x47, apiPayload.ToArray(), targetId);
		}

		
		public async Task LoadColorPaletteAsync(GarvoviaColorPaletteIndicies paletteIndex)
		{
			var targetId = (byte) 0xFF; // default target
			await LoadColorPaletteInternalAsync( paletteIndex,  targetId);
		}

		public async Task LoadColorPaletteAsync(GarvoviaColorPaletteIndicies paletteIndex, byte targetId)
		{
			await LoadColorPaletteInternalAsync( paletteIndex,  targetId);
		}

		private async Task LoadColorPaletteInternalAsync(GarvoviaColorPaletteIndicies paletteIndex, byte targetId)
		{
			
			var apiPayload = new List<byte>();
						apiPayload.Add((byte)paletteIndex);
			await _toy.SendApiCommandAsync( DeviceId.Io, 0x47, apiPayload.ToArray(), targetId);
		}
	}
}
