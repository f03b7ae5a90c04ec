/*
 * Sends the Io command that saves a color palette chosen by a GarvoviaColorPaletteIndicies value,
 * and passes the device's reply on to the owning toy. Sync and async overloads either take a
 * target id or default it to 255. Each then calls a private builder that writes the palette index
 * as a single byte. The constructor registers this object so that replies for this command id come
 * back to HandleApiReponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Logger;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
#region Namespace Imports

#endregion

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    /// <summary>
    /// SaveColorPalette Command
    /// </summary>
    internal sealed class SaveColorPaletteCommand : ISaveColorPaletteCommand
                                                          , ISaveColorPaletteTargetCommand
                                                          , IApiResponseHandler
    {
        /// <summary>
        /// Toy that sends the command and receives the response event; set only in the constructor.
        /// </summary>
        private readonly Toy _toy;

        internal SaveColorPaletteCommand(Toy toy)
        {
            _toy = toy;

            // Registers this instance as the handler for replies to this Io command id.
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.SaveColorPalette, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Only the source byte is used for the status. The event is dropped if the toy does
            // not implement the response interface.
            var response = new SaveColorPaletteResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnSaveColorPaletteResponse)?.OnSaveColorPaletteResponse(response);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // No command failure handling
        }

        public void SaveColorPalette(GarvoviaColorPaletteIndicies paletteIndex)
        {
            // Without an explicit target id, 255 is used.
            byte targetId = 255;

            SaveColorPaletteInternal(paletteIndex, targetId);
        }

        public void SaveColorPalette(GarvoviaColorPaletteIndicies paletteIndex
                                               , byte targetId)
        {
            SaveColorPaletteInternal(paletteIndex, targetId);
        }

        private void SaveColorPaletteInternal(GarvoviaColorPaletteIndicies paletteIndex
                                               , byte targetId)
        {
            var payload = new List<byte>();

            // The payload is one byte holding the enum's numeric value cast to byte.
            payload.Add((byte) paletteIndex);

            _toy.SendApiCommand(DeviceId.Io, (byte)IoCommand.SaveColorPalette, payload.ToArray(), targetId);
        }

        public async Task SaveColorPaletteAsync(GarvoviaColorPaletteIndicies paletteIndex)
        {
            byte targetId = 255;

            await SaveColorPaletteInternalAsync(paletteIndex, targetId);
        }

        public async Task SaveColorPaletteAsync(GarvoviaColorPaletteIndicies paletteIndex
                                               , byte targetId)
        {
            await SaveColorPaletteInternalAsync(paletteIndex, targetId);
        }

        private async Task SaveColorPaletteInternalAsync(GarvoviaColorPaletteIndicies paletteIndex
                                               , byte targetId)
        {
            var payload = new List<byte>();

            // Same one-byte payload as the sync builder; both must change together.
            payload.Add((byte) paletteIndex);

            await _toy.SendApiCommandAsync(DeviceId.Io, (byte)IoCommand.SaveColorPalette, payload.ToArray(), targetId);
        }
    }
}
