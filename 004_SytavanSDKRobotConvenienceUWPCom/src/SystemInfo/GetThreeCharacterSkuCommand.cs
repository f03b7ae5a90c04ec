/*
 * Requests a string from the toy with the pair (17, 40) and reports it in
 * GetThreeCharacterSkuResponseEventArgs. The constructor registers this object under that same
 * pair. The send overloads pass no payload and default the target to 255. The reply handler
 * decodes the payload from position 0 as a single string through SytavanUtilities and does not
 * check its length. The result is handed to the toy only if the toy implements
 * IOnGetThreeCharacterSkuResponse.
 */
using System;
using SytavanUtilities = Sytavan.SDK.Robot.Convenience.UWP.Utilities.SytavanUtilities;
using System.Threading.Tasks;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetThreeCharacterSkuCommand : IGetThreeCharacterSkuCommand, IGetThreeCharacterSkuTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetThreeCharacterSkuCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 40, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null and empty payloads return immediately, so no event is raised with empty input.
            if (data == null) return;
            if (data.Length == 0) return;

            List<byte> listData = new List<byte>(data);
            var index = 0;

            // GetStringBytes picks out the string's bytes from index 0, and GetStringFromBytes
            // converts them. Nothing here enforces a character count, so a longer or shorter
            // string passes through unchanged.
            var threeCharacterSku = SytavanUtilities.GetStringBytes(listData, (short)index);
            string threeCharacterSkuReturn = SytavanUtilities.GetStringFromBytes((threeCharacterSku));
            index += threeCharacterSku.Count;

            var getThreeCharacterSkuResponseEventArgs = new GetThreeCharacterSkuResponseEventArgs(
                new ResponseStatus(source),
                threeCharacterSkuReturn);
            
            // Delivery requires the toy to implement IOnGetThreeCharacterSkuResponse; otherwise
            // the decoded string is discarded.
            if (_toy is IOnGetThreeCharacterSkuResponse)
            {
                (_toy as IOnGetThreeCharacterSkuResponse).OnGetThreeCharacterSkuResponse(getThreeCharacterSkuResponseEventArgs);
            }
        }
        /// <summary>
        /// Failure replies for this pair raise no event.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void GetThreeCharacterSku()
        {
            // 255 is the default target for the parameterless overloads. Explicit overloads
            // forward the caller's target byte.
            byte targetId = 255;
            GetThreeCharacterSkuInternal(targetId);
        }

        public void GetThreeCharacterSku(byte targetId)
        {
            GetThreeCharacterSkuInternal(targetId);
        }

        private void GetThreeCharacterSkuInternal(byte targetId)
        {

            _toy.SendApiCommand(17, 40, null, targetId);
        }

        public async Task GetThreeCharacterSkuAsync()
        {
            byte targetId = 255;
            await GetThreeCharacterSkuInternalAsync(targetId);
        }

        public async Task GetThreeCharacterSkuAsync(byte targetId)
        {
            await GetThreeCharacterSkuInternalAsync(targetId);
        }

        private async Task GetThreeCharacterSkuInternalAsync(byte targetId)
        {

            // Exceptions from the awaited send reach the caller through the returned Task.
            await _toy.SendApiCommandAsync(17, 40, null, targetId);
        }
    }
}
