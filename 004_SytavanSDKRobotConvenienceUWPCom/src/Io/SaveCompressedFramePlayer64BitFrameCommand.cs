/*
 * Sends the Io command that stores one frame for the compressed frame player, given a 16-bit frame
 * index and four 64-bit values named colorIndexBit0 to colorIndexBit3. The device's reply is
 * passed on to the owning toy as a status only. The public sync and async overloads either take a
 * target id or default it to 255. Each then calls a private builder that writes every value high
 * byte first into a 34-byte payload. Replies reach HandleApiReponse because the constructor
 * registers this object for this command id.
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
    /// SaveCompressedFramePlayer64BitFrame Command
    /// </summary>
    internal sealed class SaveCompressedFramePlayer64BitFrameCommand : ISaveCompressedFramePlayer64BitFrameCommand
                                                          , ISaveCompressedFramePlayer64BitFrameTargetCommand
                                                          , IApiResponseHandler
    {
        /// <summary>
        /// Toy that sends the command and receives the response event; set once in the constructor.
        /// </summary>
        private readonly Toy _toy;

        internal SaveCompressedFramePlayer64BitFrameCommand(Toy toy)
        {
            _toy = toy;

            // Registers this instance as the handler for replies to this Io command id.
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.SaveCompressedFramePlayer64BitFrame, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Unlike the 16-bit frame command, this reply is not parsed. Only the source byte
            // becomes the status, and data is ignored. The event is forwarded only if the toy
            // implements the response interface.
            var response = new SaveCompressedFramePlayer64BitFrameResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnSaveCompressedFramePlayer64BitFrameResponse)?.OnSaveCompressedFramePlayer64BitFrameResponse(response);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // No command failure handling
        }

        public void SaveCompressedFramePlayer64BitFrame(ushort frameIndex
                                               , ulong colorIndexBit0
                                               , ulong colorIndexBit1
                                               , ulong colorIndexBit2
                                               , ulong colorIndexBit3)
        {
            // Overloads without a target id send to 255.
            byte targetId = 255;

            SaveCompressedFramePlayer64BitFrameInternal(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        }

        public void SaveCompressedFramePlayer64BitFrame(ushort frameIndex
                                               , ulong colorIndexBit0
                                               , ulong colorIndexBit1
                                               , ulong colorIndexBit2
                                               , ulong colorIndexBit3
                                               , byte targetId)
        {
            SaveCompressedFramePlayer64BitFrameInternal(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        }

        private void SaveCompressedFramePlayer64BitFrameInternal(ushort frameIndex
                                               , ulong colorIndexBit0
                                               , ulong colorIndexBit1
                                               , ulong colorIndexBit2
                                               , ulong colorIndexBit3
                                               , byte targetId)
        {
            // Payload layout, 34 bytes in all: 2 bytes of frameIndex, then 8 bytes each for
            // colorIndexBit0, colorIndexBit1, colorIndexBit2 and colorIndexBit3, in that order.
            var payload = new List<byte>();

            var frameIndexBytes = BitConverter.GetBytes(frameIndex);
            Array.Reverse(frameIndexBytes);
            payload.AddRange(frameIndexBytes);
            // Each ulong is reversed from host order so the most significant byte goes first on a
            // little-endian host. For example, 0x0102030405060708 is sent as [0x01, 0x02, 0x03,
            // 0x04, 0x05, 0x06, 0x07, 0x08].
            var colorIndexBit0Bytes = BitConverter.GetBytes(colorIndexBit0);
            Array.Reverse(colorIndexBit0Bytes);
            payload.AddRange(colorIndexBit0Bytes);
            var colorIndexBit1Bytes = BitConverter.GetBytes(colorIndexBit1);
            Array.Reverse(colorIndexBit1Bytes);
            payload.AddRange(colorIndexBit1Bytes);
            var colorIndexBit2Bytes = BitConverter.GetBytes(colorIndexBit2);
            Array.Reverse(colorIndexBit2Bytes);
            payload.AddRange(colorIndexBit2Bytes);
            var colorIndexBit3Bytes = BitConverter.GetBytes(colorIndexBit3);
            Array.Reverse(colorIndexBit3Bytes);
            payload.AddRange(colorIndexBit3Bytes);

            _toy.SendApiCommand(DeviceId.Io, (byte)IoCommand.SaveCompressedFramePlayer64BitFrame, payload.ToArray(), targetId);
        }

        /// <summary>
        /// Async counterpart; the returned task completes when the toy's async send completes.
        /// </summary>
        public async Task SaveCompressedFramePlayer64BitFrameAsync(ushort frameIndex
                                               , ulong colorIndexBit0
                                               , ulong colorIndexBit1
                                               , ulong colorIndexBit2
                                               , ulong colorIndexBit3)
        {
            byte targetId = 255;

            await SaveCompressedFramePlayer64BitFrameInternalAsync(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        }

        public async Task SaveCompressedFramePlayer64BitFrameAsync(ushort frameIndex
                                               , ulong colorIndexBit0
                                               , ulong colorIndexBit1
                                               , ulong colorIndexBit2
                                               , ulong colorIndexBit3
                                               , byte targetId)
        {
            await SaveCompressedFramePlayer64BitFrameInternalAsync(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        }

        private async Task SaveCompressedFramePlayer64BitFrameInternalAsync(ushort frameIndex
                                               , ulong colorIndexBit0
                                               , ulong colorIndexBit1
                                               , ulong colorIndexBit2
                                               , ulong colorIndexBit3
                                               , byte targetId)
        {
            // Mirrors the sync builder's 34-byte layout exactly; keep both builders in step when
            // changing fields or byte order.
            var payload = new List<byte>();

            var frameIndexBytes = BitConverter.GetBytes(frameIndex);
            Array.Reverse(frameIndexBytes);
            payload.AddRange(frameIndexBytes);
            var colorIndexBit0Bytes = BitConverter.GetBytes(colorIndexBit0);
            Array.Reverse(colorIndexBit0Bytes);
            payload.AddRange(colorIndexBit0Bytes);
            var colorIndexBit1Bytes = BitConverter.GetBytes(colorIndexBit1);
            Array.Reverse(colorIndexBit1Bytes);
            payload.AddRange(colorIndexBit1Bytes);
            var colorIndexBit2Bytes = BitConverter.GetBytes(colorIndexBit2);
            Array.Reverse(colorIndexBit2Bytes);
            payload.AddRange(colorIndexBit2Bytes);
            var colorIndexBit3Bytes = BitConverter.GetBytes(colorIndexBit3);
            Array.Reverse(colorIndexBit3Bytes);
            payload.AddRange(colorIndexBit3Bytes);

            await _toy.SendApiCommandAsync(DeviceId.Io, (byte)IoCommand.SaveCompressedFramePlayer64BitFrame, payload.ToArray(), targetId);
        }
    }
}
