/*
 * Sends the Io command that stores one frame for the compressed frame player, given a 16-bit frame
 * index and four 16-bit values named colorIndexBit0 to colorIndexBit3. The device's reply, which
 * echoes a frame index, is parsed and passed on to the owning toy. The public sync and async
 * overloads either take a target id or default it to 255. Each then calls a private builder that
 * writes all five values high byte first into a ten-byte payload. Replies reach HandleApiReponse
 * because the constructor registers this object for the command id. Unlike the argument-free
 * commands, this handler reads data from the reply.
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
    /// SaveCompressedFramePlayer16BitFrame Command
    /// </summary>
    internal sealed class SaveCompressedFramePlayer16BitFrameCommand : ISaveCompressedFramePlayer16BitFrameCommand
                                                          , ISaveCompressedFramePlayer16BitFrameTargetCommand
                                                          , IApiResponseHandler
    {
        /// <summary>
        /// Toy that sends the command and receives the parsed response event; fixed at
        /// construction.
        /// </summary>
        private readonly Toy _toy;

        internal SaveCompressedFramePlayer16BitFrameCommand(Toy toy)
        {
            _toy = toy;

            // Routes replies for this Io command id to this instance.
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.SaveCompressedFramePlayer16BitFrame, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply returns here, so the toy gets no event at all for it.
            if (data == null || data.Length == 0) return;

            var dataList = new List<byte>(data);
            var index = 0;

            // The first two reply bytes are read as a high-byte-first frame index. They are
            // reversed before BitConverter reads them in host order. For example, data [0x00,
            // 0x05] becomes [0x05, 0x00], which gives 5 on a little-endian host. Bytes after the
            // first two are not read, and dataLength is not consulted.
            var responseFrameIndexBytes = dataList.GetRange(index, 2);
            responseFrameIndexBytes.Reverse();
            var responseFrameIndex = BitConverter.ToUInt16(responseFrameIndexBytes.ToArray(), 0);
            index += 2;

            // The event carries the status from the source byte plus the echoed frame index. It
            // reaches the toy only if the toy implements the matching response interface.
            var response = new SaveCompressedFramePlayer16BitFrameResponseEventArgs(new ResponseStatus(source)
                      , responseFrameIndex
                      );

            (_toy as IOnSaveCompressedFramePlayer16BitFrameResponse)?.OnSaveCompressedFramePlayer16BitFrameResponse(response);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // No command failure handling
        }

        public void SaveCompressedFramePlayer16BitFrame(ushort frameIndex
                                               , ushort colorIndexBit0
                                               , ushort colorIndexBit1
                                               , ushort colorIndexBit2
                                               , ushort colorIndexBit3)
        {
            // Overloads without a target id send to 255.
            byte targetId = 255;

            SaveCompressedFramePlayer16BitFrameInternal(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        }

        public void SaveCompressedFramePlayer16BitFrame(ushort frameIndex
                                               , ushort colorIndexBit0
                                               , ushort colorIndexBit1
                                               , ushort colorIndexBit2
                                               , ushort colorIndexBit3
                                               , byte targetId)
        {
            SaveCompressedFramePlayer16BitFrameInternal(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        }

        private void SaveCompressedFramePlayer16BitFrameInternal(ushort frameIndex
                                               , ushort colorIndexBit0
                                               , ushort colorIndexBit1
                                               , ushort colorIndexBit2
                                               , ushort colorIndexBit3
                                               , byte targetId)
        {
            // Payload layout, 2 bytes per field and 10 in all: frameIndex, then colorIndexBit0,
            // colorIndexBit1, colorIndexBit2 and colorIndexBit3, in that order.
            var payload = new List<byte>();

            // Each ushort is reversed from host order so the high byte goes first on a
            // little-endian host. For example, colorIndexBit0 = 0x00FF is sent as [0x00, 0xFF].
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

            _toy.SendApiCommand(DeviceId.Io, (byte)IoCommand.SaveCompressedFramePlayer16BitFrame, payload.ToArray(), targetId);
        }

        /// <summary>
        /// Async counterpart; the task completes when the toy's async send completes.
        /// </summary>
        public async Task SaveCompressedFramePlayer16BitFrameAsync(ushort frameIndex
                                               , ushort colorIndexBit0
                                               , ushort colorIndexBit1
                                               , ushort colorIndexBit2
                                               , ushort colorIndexBit3)
        {
            byte targetId = 255;

            await SaveCompressedFramePlayer16BitFrameInternalAsync(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        }

        public async Task SaveCompressedFramePlayer16BitFrameAsync(ushort frameIndex
                                               , ushort colorIndexBit0
                                               , ushort colorIndexBit1
                                               , ushort colorIndexBit2
                                               , ushort colorIndexBit3
                                               , byte targetId)
        {
            await SaveCompressedFramePlayer16BitFrameInternalAsync(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        }

        private async Task SaveCompressedFramePlayer16BitFrameInternalAsync(ushort frameIndex
                                               , ushort colorIndexBit0
                                               , ushort colorIndexBit1
                                               , ushort colorIndexBit2
                                               , ushort colorIndexBit3
                                               , byte targetId)
        {
            // Duplicates the sync builder's ten-byte layout. A change to field order or byte order
            // must be made in both builders, or the two paths will send different bytes.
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

            await _toy.SendApiCommandAsync(DeviceId.Io, (byte)IoCommand.SaveCompressedFramePlayer16BitFrame, payload.ToArray(), targetId);
        }
    }
}
