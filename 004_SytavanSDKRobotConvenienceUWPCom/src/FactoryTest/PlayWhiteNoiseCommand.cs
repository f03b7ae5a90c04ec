/*
 * Sends the white-noise command, id pair (31, 108), to a toy and passes the toy's reply back to
 * it. The constructor registers this instance as the handler for that pair. A reply becomes a
 * PlayWhiteNoiseResponseEventArgs holding only a status built from the source byte, which is
 * passed to the toy if it implements IOnPlayWhiteNoiseResponse. The sync and async overloads, with
 * or without an explicit target id, all reach one of two private builders that emit the same
 * three-byte payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class PlayWhiteNoiseCommand : IPlayWhiteNoiseCommand, IPlayWhiteNoiseTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal PlayWhiteNoiseCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31,
                108, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply data is not parsed; only the source byte feeds the status.
            PlayWhiteNoiseResponseEventArgs eventArgs =
                new PlayWhiteNoiseResponseEventArgs(new API.ResponseStatus(source));

            // If the toy lacks this interface, nothing observes the reply.
            if (_toy is IOnPlayWhiteNoiseResponse onPlayWhiteNoiseResponse)
            {
                onPlayWhiteNoiseResponse.OnPlayWhiteNoiseResponse(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Plays white noise over the drive for the supplied duration
        /// </summary>
        public void PlayWhiteNoise(byte volume, ushort durationMs)
        {
            // The default target when none is given.
            const byte TargetId = 0xFF;
            PlayWhiteNoiseInternal(volume, durationMs, TargetId);
        }

        /// <summary>
        /// Plays white noise over the drive for the supplied duration
        /// </summary>
        public void PlayWhiteNoise(byte volume, ushort durationMs, byte targetId)
        {
            PlayWhiteNoiseInternal(volume, durationMs, targetId);
        }

        private void PlayWhiteNoiseInternal(byte volume, ushort durationMs, byte targetId)
        {
            // The payload is a volume byte followed by two duration bytes; there is no frequency
            // field.
            List<byte> data = new List<byte>();

            data.Add(volume);

            var durationMsBytes = BitConverter.GetBytes(durationMs);
            // On a little-endian host this yields big-endian order. For example, 1500 ms (0x05DC)
            // is sent as 05 DC, so the full payload for volume 80 is 50 05 DC.
            Array.Reverse(durationMsBytes);
            data.AddRange(durationMsBytes);


            _toy.SendApiCommand(31,
                108, data.ToArray(), targetId);
        }

        /// <summary>
        /// Plays white noise over the drive for the supplied duration
        /// </summary>
        public async Task PlayWhiteNoiseAsync(byte volume, ushort durationMs)
        {
            const byte TargetId = 0xFF;
            await PlayWhiteNoiseInternalAsync(volume, durationMs, TargetId);
        }

        /// <summary>
        /// Plays white noise over the drive for the supplied duration
        /// </summary>
        public async Task PlayWhiteNoiseAsync(byte volume, ushort durationMs, byte targetId)
        {
            await PlayWhiteNoiseInternalAsync(volume, durationMs, targetId);
        }

        private async Task PlayWhiteNoiseInternalAsync(byte volume, ushort durationMs, byte targetId)
        {
            // This must match the synchronous layout byte for byte.
            List<byte> data = new List<byte>();

            data.Add(volume);

            var durationMsBytes = BitConverter.GetBytes(durationMs);
            Array.Reverse(durationMsBytes);
            data.AddRange(durationMsBytes);


            await _toy.SendApiCommandAsync(31,
                108, data.ToArray(), targetId);
        }
    }
}
