/*
 * Sends the pair (17, 19) to the toy and decodes the reply's first two bytes as a big-endian
 * unsigned 16-bit value named invalidAttempts, delivered in GetStatsIdResponseEventArgs. The
 * constructor registers this object under the same pair the send paths use. Requests carry no
 * payload, and the parameterless overloads target 255. Bytes beyond the first two are not read,
 * and failure replies raise nothing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetStatsIdCommand : IGetStatsIdCommand, IGetStatsIdTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetStatsIdCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 19, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data stops early, but a one-byte payload still reaches GetRange(0, 2),
            // which throws ArgumentException.
            if (data == null) return;
            if (data.Length == 0) return;

            List<byte> listData = new List<byte>(data);
            var index = 0;

            // The pair of bytes is reversed for BitConverter on a little-endian host. Wire bytes
            // {0x00, 0x03} give invalidAttempts 3, and {0x01, 0x00} give 256.
            List<byte> invalidAttemptsMsb = listData.GetRange(index, 2);
            invalidAttemptsMsb.Reverse();
            var invalidAttempts = BitConverter.ToUInt16(invalidAttemptsMsb.ToArray(), 0);
            index += 2;

            var getStatsIdResponseEventArgs = new GetStatsIdResponseEventArgs(
                new ResponseStatus(source),
                invalidAttempts);
            
            // The decoded value is delivered only when the toy implements IOnGetStatsIdResponse.
            if (_toy is IOnGetStatsIdResponse)
            {
                (_toy as IOnGetStatsIdResponse).OnGetStatsIdResponse(getStatsIdResponseEventArgs);
            }
        }
        /// <summary>
        /// Failure replies produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void GetStatsId()
        {
            byte targetId = 255;
            GetStatsIdInternal(targetId);
        }

        public void GetStatsId(byte targetId)
        {
            GetStatsIdInternal(targetId);
        }

        private void GetStatsIdInternal(byte targetId)
        {

            // No payload is sent; the request is just the pair plus the target id.
            _toy.SendApiCommand(17, 19, null, targetId);
        }

        public async Task GetStatsIdAsync()
        {
            byte targetId = 255;
            await GetStatsIdInternalAsync(targetId);
        }

        public async Task GetStatsIdAsync(byte targetId)
        {
            await GetStatsIdInternalAsync(targetId);
        }

        private async Task GetStatsIdInternalAsync(byte targetId)
        {

            await _toy.SendApiCommandAsync(17, 19, null, targetId);
        }
    }
}
