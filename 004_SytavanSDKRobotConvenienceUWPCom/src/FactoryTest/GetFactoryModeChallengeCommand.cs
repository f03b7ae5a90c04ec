/*
 * Requests a four-byte challenge value from a toy with the id pair 31/19 and forwards the decoded
 * number. The constructor registers the instance for that pair. The sync and async helpers send it
 * with no payload, to target 255 unless a target is given. The reply handler reads the first four
 * bytes as a most-significant-first UInt32 and pairs the result with a ResponseStatus from the
 * source byte. It then calls the toy's callback interface if the toy implements it.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class GetFactoryModeChallengeCommand :
        IGetFactoryModeChallengeCommand,
        IGetFactoryModeChallengeTargetCommand,
            IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetFactoryModeChallengeCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31, 19, this);
        }
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply returns without a callback.
            if (data == null ||
                data.Length == 0)
            {
                return;
            }

            var pBuf = new List<byte>(data);

            int offset = 0;
            // A reply of one to three bytes makes GetRange throw ArgumentException; any bytes past
            // the fourth are ignored.
            var rawChallengeMessage = pBuf.GetRange(offset, 4);
            // After the reversal, a little-endian ToUInt32 reads the value most-significant-first:
            // for example, 00 00 01 00 becomes 00 01 00 00 and decodes to 256.
            rawChallengeMessage.Reverse();
            var challengeMessage = BitConverter.ToUInt32(rawChallengeMessage.ToArray(), 0);
            offset += 4;

            var apiResponse = new GetFactoryModeChallengeResponseEventArgs(new ResponseStatus(source), challengeMessage);
            if (this._toy is IOnGetFactoryModeChallengeResponse toy)
            {
                toy.OnGetFactoryModeChallengeResponse(apiResponse);
            }
        }
        /// <summary>
        /// Failure reports for this command produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) { }

        public void GetFactoryModeChallenge()
        {
            byte targetId = 255;// UInt8::MAX,
            this.GetFactoryModeChallengeInternal(targetId);
        }

        public void GetFactoryModeChallenge(byte targetId)
        {
            this.GetFactoryModeChallengeInternal(targetId);
        }

        private void GetFactoryModeChallengeInternal(byte targetId)
        {
            this._toy.SendApiCommand(31, 19, null, targetId);
        }

        public async Task GetFactoryModeChallengeAsync()
        {
            byte targetId = 255;// UInt8::MAX,
            await this.GetFactoryModeChallengeInternalAsync(targetId);
        }

        public async Task GetFactoryModeChallengeAsync(byte targetId)
        {
            await this.GetFactoryModeChallengeInternalAsync(targetId);
        }
        private async Task GetFactoryModeChallengeInternalAsync(byte targetId)
        {
            await this._toy.SendApiCommandAsync(31, 19, null, targetId);
        }
    }
}
