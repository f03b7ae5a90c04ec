/*
 * Sends the Io command that starts a stored compressed frame player animation by index, with a
 * loop flag, and passes the device's reply on to the owning toy. The public sync and async
 * overloads either take a target id or fill in 255. Each then calls one private builder, which
 * packs a two-byte payload and hands it to the toy. The constructor registers this object as the
 * toy's handler for this command id, so replies come back through HandleApiReponse only after
 * construction.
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
    /// PlayCompressedFramePlayerAnimationWithLoopOption Command
    /// </summary>
    internal sealed class PlayCompressedFramePlayerAnimationWithLoopOptionCommand : IPlayCompressedFramePlayerAnimationWithLoopOptionCommand
                                                          , IPlayCompressedFramePlayerAnimationWithLoopOptionTargetCommand
                                                          , IApiResponseHandler
    {
        /// <summary>
        /// Toy that carries every outgoing command and receives the response callback; set once in
        /// the constructor and never replaced.
        /// </summary>
        private readonly Toy _toy;

        internal PlayCompressedFramePlayerAnimationWithLoopOptionCommand(Toy toy)
        {
            _toy = toy;

            // Ties replies tagged with the Io device id and this command's id to this instance,
            // which is how HandleApiReponse gets called.
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.PlayCompressedFramePlayerAnimationWithLoopOption, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply has no fields to parse, so only the source byte becomes the response
            // status, and data and dataLength are not read. The event reaches the toy only if it
            // implements the matching response interface; otherwise the `as` cast yields null and
            // the reply is dropped.
            var response = new PlayCompressedFramePlayerAnimationWithLoopOptionResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnPlayCompressedFramePlayerAnimationWithLoopOptionResponse)?.OnPlayCompressedFramePlayerAnimationWithLoopOptionResponse(response);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // No command failure handling
        }

        public void PlayCompressedFramePlayerAnimationWithLoopOption(byte animationIndex
                                               , bool isLooping)
        {
            // Both overloads without a target id send to 255.
            byte targetId = 255;

            PlayCompressedFramePlayerAnimationWithLoopOptionInternal(animationIndex, isLooping, targetId);
        }

        public void PlayCompressedFramePlayerAnimationWithLoopOption(byte animationIndex
                                               , bool isLooping
                                               , byte targetId)
        {
            PlayCompressedFramePlayerAnimationWithLoopOptionInternal(animationIndex, isLooping, targetId);
        }

        private void PlayCompressedFramePlayerAnimationWithLoopOptionInternal(byte animationIndex
                                               , bool isLooping
                                               , byte targetId)
        {
            var payload = new List<byte>();

            // The payload is two bytes in fixed order: animation index, then the loop flag as 1 or
            // 0. For example, index 3 with looping on sends [0x03, 0x01], and with looping off it
            // sends [0x03, 0x00].
            payload.Add(animationIndex);
            payload.Add((byte)(isLooping ? 1 : 0));

            _toy.SendApiCommand(DeviceId.Io, (byte)IoCommand.PlayCompressedFramePlayerAnimationWithLoopOption, payload.ToArray(), targetId);
        }

        /// <summary>
        /// Async counterpart of the sync overloads; the returned task completes when the toy's
        /// async send completes.
        /// </summary>
        public async Task PlayCompressedFramePlayerAnimationWithLoopOptionAsync(byte animationIndex
                                               , bool isLooping)
        {
            byte targetId = 255;

            await PlayCompressedFramePlayerAnimationWithLoopOptionInternalAsync(animationIndex, isLooping, targetId);
        }

        public async Task PlayCompressedFramePlayerAnimationWithLoopOptionAsync(byte animationIndex
                                               , bool isLooping
                                               , byte targetId)
        {
            await PlayCompressedFramePlayerAnimationWithLoopOptionInternalAsync(animationIndex, isLooping, targetId);
        }

        private async Task PlayCompressedFramePlayerAnimationWithLoopOptionInternalAsync(byte animationIndex
                                               , bool isLooping
                                               , byte targetId)
        {
            var payload = new List<byte>();

            // Builds the same two-byte layout as the sync builder, so a change to one must be made
            // in both to keep the two paths sending identical bytes.
            payload.Add(animationIndex);
            payload.Add((byte)(isLooping ? 1 : 0));

            await _toy.SendApiCommandAsync(DeviceId.Io, (byte)IoCommand.PlayCompressedFramePlayerAnimationWithLoopOption, payload.ToArray(), targetId);
        }
    }
}
