/*
 * Builds and sends the play-frequency command, id pair (31, 107), to a toy and passes the toy's
 * reply back to it. The constructor registers the instance as the toy's response handler for that
 * pair. A reply arrives in HandleApiReponse, which wraps the source byte in a ResponseStatus and
 * hands it to the toy only if the toy implements IOnPlayFrequencyResponse. Each public overload
 * leads to one of two private builders, sync or async, and both lay out the same seven-byte
 * payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class PlayFrequencyCommand : IPlayFrequencyCommand, IPlayFrequencyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal PlayFrequencyCommand(Toy toy)
        {
            _toy = toy;
            // Registered under the same (31, 107) pair that both send methods use, so change them
            // together.
            _toy.RegisterApiResponseHandler(31,
                107, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply's data bytes are not read; the event carries only the status derived from
            // source.
            PlayFrequencyResponseEventArgs eventArgs =
                new PlayFrequencyResponseEventArgs(new API.ResponseStatus(source));

            // When the toy does not implement the callback interface, nothing is notified of the
            // reply.
            if (_toy is IOnPlayFrequencyResponse onPlayFrequencyResponse)
            {
                onPlayFrequencyResponse.OnPlayFrequencyResponse(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Play a frequency through the drive motor
        /// </summary>
        public void PlayFrequency(float frequency, byte volume, ushort durationMs)
        {
            // Overloads without a target id pass the fixed value 0xFF.
            const byte TargetId = 0xFF;
            PlayFrequencyInternal(frequency, volume, durationMs, TargetId);
        }

        /// <summary>
        /// Play a frequency through the drive motor
        /// </summary>
        public void PlayFrequency(float frequency, byte volume, ushort durationMs, byte targetId)
        {
            PlayFrequencyInternal(frequency, volume, durationMs, targetId);
        }

        private void PlayFrequencyInternal(float frequency, byte volume, ushort durationMs, byte targetId)
        {
            // The payload is a 4-byte float frequency, then a 1-byte volume, then a 2-byte
            // duration, seven bytes in all. The async builder repeats this layout and must stay
            // identical.
            List<byte> data = new List<byte>();

            var frequencyBytes = BitConverter.GetBytes(frequency);
            // BitConverter yields host byte order, and reversing it puts the most significant byte
            // first on a little-endian host. Example: 440.0f is 0x43DC0000 and is sent as 43 DC 00
            // 00.
            Array.Reverse(frequencyBytes);
            data.AddRange(frequencyBytes);

            data.Add(volume);

            var durationMsBytes = BitConverter.GetBytes(durationMs);
            // Example: a durationMs of 500 is 0x01F4 and is sent as 01 F4.
            Array.Reverse(durationMsBytes);
            data.AddRange(durationMsBytes);


            _toy.SendApiCommand(31,
                107, data.ToArray(), targetId);
        }

        /// <summary>
        /// Play a frequency through the drive motor
        /// </summary>
        public async Task PlayFrequencyAsync(float frequency, byte volume, ushort durationMs)
        {
            const byte TargetId = 0xFF;
            await PlayFrequencyInternalAsync(frequency, volume, durationMs, TargetId);
        }

        /// <summary>
        /// Play a frequency through the drive motor
        /// </summary>
        public async Task PlayFrequencyAsync(float frequency, byte volume, ushort durationMs, byte targetId)
        {
            await PlayFrequencyInternalAsync(frequency, volume, durationMs, targetId);
        }

        private async Task PlayFrequencyInternalAsync(float frequency, byte volume, ushort durationMs, byte targetId)
        {
            List<byte> data = new List<byte>();

            var frequencyBytes = BitConverter.GetBytes(frequency);
            Array.Reverse(frequencyBytes);
            data.AddRange(frequencyBytes);

            data.Add(volume);

            var durationMsBytes = BitConverter.GetBytes(durationMs);
            Array.Reverse(durationMsBytes);
            data.AddRange(durationMsBytes);


            await _toy.SendApiCommandAsync(31,
                107, data.ToArray(), targetId);
        }
    }
}
