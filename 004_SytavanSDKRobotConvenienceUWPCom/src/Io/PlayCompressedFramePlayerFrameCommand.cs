/*
 * Sends the Io command that shows one frame of the compressed frame player, chosen by a 16-bit
 * index, and passes the device's reply on to the owning toy. Sync and async overloads either take
 * a target id or default it to 255, then call a private builder that writes the index high byte
 * first. Replies reach HandleApiReponse through the registration made in the constructor.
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
    /// PlayCompressedFramePlayerFrame Command
    /// </summary>
    internal sealed class PlayCompressedFramePlayerFrameCommand : IPlayCompressedFramePlayerFrameCommand
                                                          , IPlayCompressedFramePlayerFrameTargetCommand
                                                          , IApiResponseHandler
    {
        /// <summary>
        /// Toy used to send the command and to receive the response event; fixed at construction.
        /// </summary>
        private readonly Toy _toy;

        internal PlayCompressedFramePlayerFrameCommand(Toy toy)
        {
            _toy = toy;

            // Registers this instance for replies to this Io command id.
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.PlayCompressedFramePlayerFrame, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Only the source byte is used for the status. The toy gets the event only if it
            // implements the matching response interface.
            var response = new PlayCompressedFramePlayerFrameResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnPlayCompressedFramePlayerFrameResponse)?.OnPlayCompressedFramePlayerFrameResponse(response);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // No command failure handling
        }

        public void PlayCompressedFramePlayerFrame(ushort frameIndex)
        {
            // Without an explicit target id, 255 is used.
            byte targetId = 255;

            PlayCompressedFramePlayerFrameInternal(frameIndex, targetId);
        }

        public void PlayCompressedFramePlayerFrame(ushort frameIndex
                                               , byte targetId)
        {
            PlayCompressedFramePlayerFrameInternal(frameIndex, targetId);
        }

        private void PlayCompressedFramePlayerFrameInternal(ushort frameIndex
                                               , byte targetId)
        {
            var payload = new List<byte>();

            // BitConverter yields host byte order, and the reversal puts the high byte first on a
            // little-endian host. For example, frameIndex 258 (0x0102) comes out as [0x02, 0x01]
            // and is sent as [0x01, 0x02].
            var frameIndexBytes = BitConverter.GetBytes(frameIndex);
            Array.Reverse(frameIndexBytes);
            payload.AddRange(frameIndexBytes);

            _toy.SendApiCommand(DeviceId.Io, (byte)IoCommand.PlayCompressedFramePlayerFrame, payload.ToArray(), targetId);
        }

        public async Task PlayCompressedFramePlayerFrameAsync(ushort frameIndex)
        {
            byte targetId = 255;

            await PlayCompressedFramePlayerFrameInternalAsync(frameIndex, targetId);
        }

        public async Task PlayCompressedFramePlayerFrameAsync(ushort frameIndex
                                               , byte targetId)
        {
            await PlayCompressedFramePlayerFrameInternalAsync(frameIndex, targetId);
        }

        private async Task PlayCompressedFramePlayerFrameInternalAsync(ushort frameIndex
                                               , byte targetId)
        {
            var payload = new List<byte>();

            // Same two-byte, high-byte-first encoding as the sync builder; keep both in step.
            var frameIndexBytes = BitConverter.GetBytes(frameIndex);
            Array.Reverse(frameIndexBytes);
            payload.AddRange(frameIndexBytes);

            await _toy.SendApiCommandAsync(DeviceId.Io, (byte)IoCommand.PlayCompressedFramePlayerFrame, payload.ToArray(), targetId);
        }
    }
}
