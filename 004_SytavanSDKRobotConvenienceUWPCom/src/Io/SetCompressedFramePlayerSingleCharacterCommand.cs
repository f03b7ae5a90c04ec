/*
 * Shows one character on the frame player by sending a color and a character byte to the Io device
 * as command 66, then passes the device's reply to the toy. The constructor registers this
 * instance as the reply handler for that command. Overloads without a targetId pass 255. Each
 * overload reaches a sync or async helper, and both helpers build the same four-byte payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal sealed class SetCompressedFramePlayerSingleCharacterCommand : ISetCompressedFramePlayerSingleCharacterCommand, ISetCompressedFramePlayerSingleCharacterTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal SetCompressedFramePlayerSingleCharacterCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId.Io, 66, this);
        }

        /// <summary>
        /// Reply data is not parsed. The status comes from source and is forwarded only if the toy
        /// implements IOnSetCompressedFramePlayerSingleCharacterResponse.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            SetCompressedFramePlayerSingleCharacterResponseEventArgs args = new SetCompressedFramePlayerSingleCharacterResponseEventArgs(new ResponseStatus(source));

            if (_toy is IOnSetCompressedFramePlayerSingleCharacterResponse handler)
                handler.OnSetCompressedFramePlayerSingleCharacterResponse(args);
        }

        /// <summary>
        /// This empty body swallows failures.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        public void SetCompressedFramePlayerSingleCharacter(byte red, byte green, byte blue, byte character)
        {
            byte targetId = 255;
            SetCompressedFramePlayerSingleCharacterInternal(red, green, blue, character,targetId);
        }
        public void SetCompressedFramePlayerSingleCharacter(byte red, byte green, byte blue, byte character, byte targetId)
        {
            SetCompressedFramePlayerSingleCharacterInternal(red, green, blue, character, targetId);
        }
        private void SetCompressedFramePlayerSingleCharacterInternal(byte red, byte green, byte blue, byte character,byte targetId)
        {
            List<byte> parameters = new List<byte>();
            // The color comes before the character: red, green, blue, character. The character is
            // a raw byte rather than a string, so no text conversion happens here, unlike the
            // scrolling-text command.
            parameters.Add(red);
            parameters.Add(green);
            parameters.Add(blue);
            parameters.Add(character);
            _toy.SendApiCommand(DeviceId.Io, 66, parameters.ToArray(), targetId);
        }
        public async Task SetCompressedFramePlayerSingleCharacterAsync(byte red, byte green, byte blue, byte character)
        {
            byte targetId = 255;
            await SetCompressedFramePlayerSingleCharacterInternalAsync(red, green, blue, character,targetId);
        }
        public async Task SetCompressedFramePlayerSingleCharacterAsync(byte red, byte green, byte blue, byte character, byte targetId)
        {
            await SetCompressedFramePlayerSingleCharacterInternalAsync(red, green, blue, character, targetId);
        }
        private async Task SetCompressedFramePlayerSingleCharacterInternalAsync(byte red, byte green, byte blue, byte character, byte targetId)
        {
            // Mirrors the synchronous helper byte for byte, so a layout change must be made in
            // both.
            List<byte> parameters = new List<byte>();
            parameters.Add(red);
            parameters.Add(green);
            parameters.Add(blue);
            parameters.Add(character);

            await _toy.SendApiCommandAsync(DeviceId.Io, 66, parameters.ToArray(), targetId);
        }
    }
}
