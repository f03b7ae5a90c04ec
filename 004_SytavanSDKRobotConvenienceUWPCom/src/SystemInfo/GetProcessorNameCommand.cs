/*
 * Requests a string value from the toy with the pair (17, 31) and raises a
 * GetProcessorNameResponseEventArgs that holds the decoded text. The constructor registers this
 * object under the pair the send methods use. Both the sync and async overloads send no payload,
 * and the parameterless ones fill in target id 255. HandleApiReponse treats the payload, starting
 * at position 0, as one string. It converts that string with the SytavanUtilities helpers before
 * passing it to the toy's callback interface, if the toy implements it.
 */
using System;
using SytavanUtilities = Sytavan.SDK.Robot.Convenience.UWP.Utilities.SytavanUtilities;
using System.Threading.Tasks;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetProcessorNameCommand : IGetProcessorNameCommand, IGetProcessorNameTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetProcessorNameCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 31, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null and empty payloads end the handler early, so GetStringBytes is never called on
            // an empty list.
            if (data == null) return;
            if (data.Length == 0) return;

            List<byte> listData = new List<byte>(data);
            var index = 0;

            // Parsing starts at index 0. GetStringBytes selects the string's bytes, and
            // GetStringFromBytes converts that byte list into processorNameReturn. The index
            // advance afterwards has no later reader.
            var processorName = SytavanUtilities.GetStringBytes(listData, (short)index);
            string processorNameReturn = SytavanUtilities.GetStringFromBytes((processorName));
            index += processorName.Count;

            var getProcessorNameResponseEventArgs = new GetProcessorNameResponseEventArgs(
                new ResponseStatus(source),
                processorNameReturn);
            
            // A toy that does not implement IOnGetProcessorNameResponse gets no notification, even
            // though the string has already been decoded.
            if (_toy is IOnGetProcessorNameResponse)
            {
                (_toy as IOnGetProcessorNameResponse).OnGetProcessorNameResponse(getProcessorNameResponseEventArgs);
            }
        }
        /// <summary>
        /// Failure replies for this pair produce no event, so the only signal a caller gets is the
        /// success callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void GetProcessorName()
        {
            byte targetId = 255;
            GetProcessorNameInternal(targetId);
        }

        public void GetProcessorName(byte targetId)
        {
            GetProcessorNameInternal(targetId);
        }

        private void GetProcessorNameInternal(byte targetId)
        {

            // The null payload means the request carries only the pair and the target id.
            _toy.SendApiCommand(17, 31, null, targetId);
        }

        public async Task GetProcessorNameAsync()
        {
            byte targetId = 255;
            await GetProcessorNameInternalAsync(targetId);
        }

        public async Task GetProcessorNameAsync(byte targetId)
        {
            await GetProcessorNameInternalAsync(targetId);
        }

        private async Task GetProcessorNameInternalAsync(byte targetId)
        {

            await _toy.SendApiCommandAsync(17, 31, null, targetId);
        }
    }
}
