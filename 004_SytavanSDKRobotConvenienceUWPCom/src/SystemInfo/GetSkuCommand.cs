/*
 * Requests a string from the toy with the pair (17, 56) and returns it through
 * GetSkuResponseEventArgs. The constructor registers this object under the pair that every send
 * path uses, and those paths differ only in target id (255 by default) and in awaiting.
 * HandleApiReponse decodes the payload, starting at position 0, as one string using
 * SytavanUtilities. It passes the result to the toy when the toy implements IOnGetSkuResponse.
 */
using System;
using SytavanUtilities = Sytavan.SDK.Robot.Convenience.UWP.Utilities.SytavanUtilities;
using System.Threading.Tasks;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetSkuCommand : IGetSkuCommand, IGetSkuTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetSkuCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 56, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // An empty or null payload causes an early return, so no GetSkuResponseEventArgs is
            // ever built with missing text.
            if (data == null) return;
            if (data.Length == 0) return;

            List<byte> listData = new List<byte>(data);
            var index = 0;

            // The string is taken from index 0 by GetStringBytes, then turned into text by
            // GetStringFromBytes. Nothing after the string is parsed, so the later index update
            // has no reader.
            var sku = SytavanUtilities.GetStringBytes(listData, (short)index);
            string skuReturn = SytavanUtilities.GetStringFromBytes((sku));
            index += sku.Count;

            var getSkuResponseEventArgs = new GetSkuResponseEventArgs(
                new ResponseStatus(source),
                skuReturn);
            
            // The event is passed on only through IOnGetSkuResponse; other toys never see the
            // decoded text.
            if (_toy is IOnGetSkuResponse)
            {
                (_toy as IOnGetSkuResponse).OnGetSkuResponse(getSkuResponseEventArgs);
            }
        }
        /// <summary>
        /// Failures for pair (17, 56) raise no event.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void GetSku()
        {
            byte targetId = 255;
            GetSkuInternal(targetId);
        }

        public void GetSku(byte targetId)
        {
            GetSkuInternal(targetId);
        }

        private void GetSkuInternal(byte targetId)
        {

            // The request has no payload, only the pair and the target id.
            _toy.SendApiCommand(17, 56, null, targetId);
        }

        public async Task GetSkuAsync()
        {
            byte targetId = 255;
            await GetSkuInternalAsync(targetId);
        }

        public async Task GetSkuAsync(byte targetId)
        {
            await GetSkuInternalAsync(targetId);
        }

        private async Task GetSkuInternalAsync(byte targetId)
        {

            await _toy.SendApiCommandAsync(17, 56, null, targetId);
        }
    }
}
