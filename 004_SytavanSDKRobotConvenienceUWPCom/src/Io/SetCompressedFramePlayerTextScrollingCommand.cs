/*
 * Starts scrolling text on the frame player by sending color, speed, a loop flag and converted
 * text to the Io device as command 59, and passes the reply to the toy. The constructor registers
 * the instance for replies to that command. Replies on command 60 are handled separately by
 * SetCompressedFramePlayerTextScrollingNotifyCommand. Overloads without a targetId pass 255, and
 * all overloads reach a sync or async helper that builds the same payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal sealed class SetCompressedFramePlayerTextScrollingCommand : ISetCompressedFramePlayerTextScrollingCommand, ISetCompressedFramePlayerTextScrollingTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal SetCompressedFramePlayerTextScrollingCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId.Io, 59, this);
        }

        /// <summary>
        /// Only the source byte is used. The toy hears about the reply only if it implements
        /// IOnSetCompressedFramePlayerTextScrollingResponse.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            SetCompressedFramePlayerTextScrollingResponseEventArgs args = new SetCompressedFramePlayerTextScrollingResponseEventArgs(new ResponseStatus(source));

            if (_toy is IOnSetCompressedFramePlayerTextScrollingResponse handler)
                handler.OnSetCompressedFramePlayerTextScrollingResponse(args);
        }

        /// <summary>
        /// Empty, so failures raise no event.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        public void SetCompressedFramePlayerTextScrolling(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text)
        {
            byte targetId = 255;
            SetCompressedFramePlayerTextScrollingInternal(red, green, blue, speed, isLoopEnabled, text,targetId);
        }
        public void SetCompressedFramePlayerTextScrolling(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId)
        {
            SetCompressedFramePlayerTextScrollingInternal(red, green, blue, speed, isLoopEnabled, text, targetId);
        }
        private void SetCompressedFramePlayerTextScrollingInternal(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text,byte targetId)
        {
            List<byte> parameters = new List<byte>();
            parameters.Add(red);
            parameters.Add(green);
            parameters.Add(blue);
            parameters.Add(speed);
            // The bool becomes one byte, 1 for true and 0 for false, placed after speed and before
            // the text.
            parameters.Add((byte)(isLoopEnabled == true ? 0x01 : 0x00));
            // The five fixed bytes come first, for example [255, 0, 0, 10, 1] for red, speed 10
            // and loop on. The bytes returned by the conversion follow, with no length prefix or
            // length cap added here, so the text always ends the payload.
            byte[] textBytes = SytavanUtilities.ToIso88591ByteArray(text);
            parameters.AddRange(textBytes);
            _toy.SendApiCommand(DeviceId.Io, 59, parameters.ToArray(), targetId);
        }
        public async Task SetCompressedFramePlayerTextScrollingAsync(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text)
        {
            byte targetId = 255;
            await SetCompressedFramePlayerTextScrollingInternalAsync(red, green, blue, speed, isLoopEnabled, text,targetId);
        }
        public async Task SetCompressedFramePlayerTextScrollingAsync(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId)
        {
            await SetCompressedFramePlayerTextScrollingInternalAsync(red, green, blue, speed, isLoopEnabled, text, targetId);
        }
        private async Task SetCompressedFramePlayerTextScrollingInternalAsync(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId)
        {
            // Builds the same payload as the synchronous helper, so any change to the layout must
            // be applied to both.
            List<byte> parameters = new List<byte>();
            parameters.Add(red);
            parameters.Add(green);
            parameters.Add(blue);
            parameters.Add(speed);
            parameters.Add((byte)(isLoopEnabled == true ? 0x01 : 0x00));
            byte[] textBytes = SytavanUtilities.ToIso88591ByteArray(text);
            parameters.AddRange(textBytes);

            await _toy.SendApiCommandAsync(DeviceId.Io, 59, parameters.ToArray(), targetId);
        }
    }
}
