/*
 * Sends the frequency-sweep command, id pair (31, 106), to a toy and passes the toy's reply back
 * to it. Construction registers the instance as the toy's handler for that pair, so it is in place
 * before anything is sent. HandleApiReponse ignores the reply bytes, builds a ResponseStatus from
 * the source byte and calls IOnPlayFrequencySweepResponse on the toy when the toy implements it.
 * The public overloads differ only in whether a target id is given and whether the send is
 * awaited. Both private builders produce the same eleven-byte payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class PlayFrequencySweepCommand : IPlayFrequencySweepCommand, IPlayFrequencySweepTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal PlayFrequencySweepCommand(Toy toy)
        {
            _toy = toy;
            // This pair must match the one passed to SendApiCommand and SendApiCommandAsync below.
            _toy.RegisterApiResponseHandler(31,
                106, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            PlayFrequencySweepResponseEventArgs eventArgs =
                new PlayFrequencySweepResponseEventArgs(new API.ResponseStatus(source));

            // Toys lacking the callback interface get no notification for this reply.
            if (_toy is IOnPlayFrequencySweepResponse onPlayFrequencySweepResponse)
            {
                onPlayFrequencySweepResponse.OnPlayFrequencySweepResponse(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Plays a frequency sweep over the drive for the supplied duration
        /// </summary>
        public void PlayFrequencySweep(float startFrequency, float endingFrequency, byte volume, ushort durationMs)
        {
            // Used when the caller names no target.
            const byte TargetId = 0xFF;
            PlayFrequencySweepInternal(startFrequency, endingFrequency, volume, durationMs, TargetId);
        }

        /// <summary>
        /// Plays a frequency sweep over the drive for the supplied duration
        /// </summary>
        public void PlayFrequencySweep(float startFrequency, float endingFrequency, byte volume, ushort durationMs, byte targetId)
        {
            PlayFrequencySweepInternal(startFrequency, endingFrequency, volume, durationMs, targetId);
        }

        private void PlayFrequencySweepInternal(float startFrequency, float endingFrequency, byte volume, ushort durationMs, byte targetId)
        {
            // The layout is start frequency (4 bytes), ending frequency (4 bytes), volume (1 byte)
            // and duration (2 bytes). Each multi-byte field is sent most significant byte first on
            // a little-endian host.
            List<byte> data = new List<byte>();

            var startFrequencyBytes = BitConverter.GetBytes(startFrequency);
            // The reversal turns host little-endian order into big-endian. For 100.0f, whose bits
            // are 0x42C80000, the bytes go out as 42 C8 00 00.
            Array.Reverse(startFrequencyBytes);
            data.AddRange(startFrequencyBytes);

            var endingFrequencyBytes = BitConverter.GetBytes(endingFrequency);
            Array.Reverse(endingFrequencyBytes);
            data.AddRange(endingFrequencyBytes);

            data.Add(volume);

            var durationMsBytes = BitConverter.GetBytes(durationMs);
            Array.Reverse(durationMsBytes);
            // A duration of 2000 ms (0x07D0) becomes 07 D0, and the ushort type caps durations at
            // 65535.
            data.AddRange(durationMsBytes);


            _toy.SendApiCommand(31,
                106, data.ToArray(), targetId);
        }

        /// <summary>
        /// Plays a frequency sweep over the drive for the supplied duration
        /// </summary>
        public async Task PlayFrequencySweepAsync(float startFrequency, float endingFrequency, byte volume, ushort durationMs)
        {
            const byte TargetId = 0xFF;
            await PlayFrequencySweepInternalAsync(startFrequency, endingFrequency, volume, durationMs, TargetId);
        }

        /// <summary>
        /// Plays a frequency sweep over the drive for the supplied duration
        /// </summary>
        public async Task PlayFrequencySweepAsync(float startFrequency, float endingFrequency, byte volume, ushort durationMs, byte targetId)
        {
            await PlayFrequencySweepInternalAsync(startFrequency, endingFrequency, volume, durationMs, targetId);
        }

        private async Task PlayFrequencySweepInternalAsync(float startFrequency, float endingFrequency, byte volume, ushort durationMs, byte targetId)
        {
            // This uses the same layout as the synchronous builder, so keep the two in step when
            // the payload changes.
            List<byte> data = new List<byte>();

            var startFrequencyBytes = BitConverter.GetBytes(startFrequency);
            Array.Reverse(startFrequencyBytes);
            data.AddRange(startFrequencyBytes);

            var endingFrequencyBytes = BitConverter.GetBytes(endingFrequency);
            Array.Reverse(endingFrequencyBytes);
            data.AddRange(endingFrequencyBytes);

            data.Add(volume);

            var durationMsBytes = BitConverter.GetBytes(durationMs);
            Array.Reverse(durationMsBytes);
            data.AddRange(durationMsBytes);


            await _toy.SendApiCommandAsync(31,
                106, data.ToArray(), targetId);
        }
    }
}
