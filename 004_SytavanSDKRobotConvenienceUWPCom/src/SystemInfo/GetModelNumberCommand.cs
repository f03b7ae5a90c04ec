/*
 * Sends a request with the pair (17, 18) to the toy and turns the reply into a
 * GetModelNumberResponseEventArgs. The constructor registers this object with the toy under that
 * same pair, so the request and the reply it expects share one key. The four public methods differ
 * only in target id and in whether they await the send. HandleApiReponse reads the first payload
 * byte and passes the result on only if the toy implements IOnGetModelNumberResponse.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetModelNumberCommand : IGetModelNumberCommand, IGetModelNumberTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetModelNumberCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 18, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty payload returns before anything is parsed, so no response event is
            // raised for it.
            if (data == null) return;
            if (data.Length == 0) return;

            List<byte> listData = new List<byte>(data);
            var index = 0;

            // Only the first byte is read, and any later bytes are ignored. A payload of {0x07,
            // 0x00} gives modelNumber 7.
            var modelNumber = listData.GetRange(index, 1)[0];
            index += 1;

            var getModelNumberResponseEventArgs = new GetModelNumberResponseEventArgs(
                new ResponseStatus(source),
                modelNumber);
            
            // If the toy does not implement the callback interface, the parsed reply is dropped
            // without notice.
            if (_toy is IOnGetModelNumberResponse)
            {
                (_toy as IOnGetModelNumberResponse).OnGetModelNumberResponse(getModelNumberResponseEventArgs);
            }
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void GetModelNumber()
        {
            // The overloads without a target use 255 as the target id. The target overloads pass
            // the caller's byte through unchanged.
            byte targetId = 255;
            GetModelNumberInternal(targetId);
        }

        public void GetModelNumber(byte targetId)
        {
            GetModelNumberInternal(targetId);
        }

        private void GetModelNumberInternal(byte targetId)
        {

            _toy.SendApiCommand(17, 18, null, targetId);
        }

        public async Task GetModelNumberAsync()
        {
            byte targetId = 255;
            await GetModelNumberInternalAsync(targetId);
        }

        public async Task GetModelNumberAsync(byte targetId)
        {
            await GetModelNumberInternalAsync(targetId);
        }

        private async Task GetModelNumberInternalAsync(byte targetId)
        {

            await _toy.SendApiCommandAsync(17, 18, null, targetId);
        }
    }
}
