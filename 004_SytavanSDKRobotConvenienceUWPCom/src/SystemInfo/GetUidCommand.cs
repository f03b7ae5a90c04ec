/*
 * Sends the pair (17, 71) and copies the reply's payload bytes into an array, which is delivered
 * in GetUidResponseEventArgs. The constructor registers this object under that pair, and the sync
 * and async send paths pass a null payload with either target 255 or the caller's target. The
 * handler copies bytes one at a time, up to dataLength. It calls the toy's IOnGetUidResponse
 * callback when the toy implements that interface.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetUidCommand : IGetUidCommand, IGetUidTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetUidCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 71, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data returns early, so an empty byte array is never reported.
            if (data == null) return;
            if (data.Length == 0) return;

            List<byte> listData = new List<byte>(data);
            var index = 0;

            List<byte> uidBytes = new List<byte>();
            // The loop stops when index reaches dataLength or after 9999 bytes, whichever comes
            // first. With dataLength 4, bytes 0 through 3 are copied and the result has four
            // elements.
            for (var i = 0; i < 9999; ++i)
            {
                // The bound comes from the dataLength argument, not from data.Length.
                if (index >= dataLength) break;

                var uidByte = listData.GetRange(index, 1)[0];
                index += 1;

                uidBytes.Add(uidByte);
            }

            var getUidResponseEventArgs = new GetUidResponseEventArgs(
                new ResponseStatus(source),
                uidBytes.ToArray());
            
            // The byte array is handed on only through IOnGetUidResponse.
            if (_toy is IOnGetUidResponse)
            {
                (_toy as IOnGetUidResponse).OnGetUidResponse(getUidResponseEventArgs);
            }
        }
        /// <summary>
        /// A failure reply raises no event.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void GetUid()
        {
            byte targetId = 255;
            GetUidInternal(targetId);
        }

        public void GetUid(byte targetId)
        {
            GetUidInternal(targetId);
        }

        private void GetUidInternal(byte targetId)
        {

            _toy.SendApiCommand(17, 71, null, targetId);
        }

        public async Task GetUidAsync()
        {
            byte targetId = 255;
            await GetUidInternalAsync(targetId);
        }

        public async Task GetUidAsync(byte targetId)
        {
            await GetUidInternalAsync(targetId);
        }

        private async Task GetUidInternalAsync(byte targetId)
        {

            await _toy.SendApiCommandAsync(17, 71, null, targetId);
        }
    }
}
