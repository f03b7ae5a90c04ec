/*
 * Requests a 16-bit chassis id from a toy with the id pair 31/39 and hands the decoded value to
 * the toy's callback. The constructor registers the instance as handler for that pair, and both
 * send helpers use it with no payload. When a reply arrives, the handler reads the first two bytes
 * as a most-significant-first number. It then wraps that number with a ResponseStatus built from
 * the source byte.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class GetChassisIdCommand :
        IGetChassisIdCommand,
        IGetChassisIdTargetCommand,
            IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetChassisIdCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31, 39, this);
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
            // GetRange needs at least two bytes here; a one-byte reply makes it throw
            // ArgumentException. Any bytes after the first two are ignored.
            var rawChassisId = pBuf.GetRange(offset, 2);
            // Reversing puts the bytes in the order ToUInt16 expects on a little-endian host: for
            // example, reply 12 34 becomes 34 12 and decodes to 0x1234 (4660).
            rawChassisId.Reverse();
            var chassisId = BitConverter.ToUInt16(rawChassisId.ToArray(), 0);
            offset += 2;

            var apiResponse = new GetChassisIdResponseEventArgs(new ResponseStatus(source), chassisId);
            // The decoded id reaches the toy only if it implements IOnGetChassisIdResponse.
            if (this._toy is IOnGetChassisIdResponse toy)
            {
                toy.OnGetChassisIdResponse(apiResponse);
            }
        }
        /// <summary>
        /// Failure reports for this command produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) { }

        public void GetChassisId()
        {
            byte targetId = 255;// UInt8::MAX,
            this.GetChassisIdInternal(targetId);
        }

        public void GetChassisId(byte targetId)
        {
            this.GetChassisIdInternal(targetId);
        }

        private void GetChassisIdInternal(byte targetId)
        {
            this._toy.SendApiCommand(31, 39, null, targetId);
        }

        public async Task GetChassisIdAsync()
        {
            byte targetId = 255;// UInt8::MAX,
            await this.GetChassisIdInternalAsync(targetId);
        }

        public async Task GetChassisIdAsync(byte targetId)
        {
            await this.GetChassisIdInternalAsync(targetId);
        }
        private async Task GetChassisIdInternalAsync(byte targetId)
        {
            await this._toy.SendApiCommandAsync(31, 39, null, targetId);
        }
    }
}
