/*
 * Queries a single on/off flag from the toy with the pair 21, 6 and an empty payload, and turns
 * the reply into a boolean event. The constructor registers the object as the handler for that
 * pair. The public methods send the request with either a caller's target id or 255. The reply
 * handler decodes the first byte and passes the result on only if the toy implements the matching
 * response interface.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class GetDisplayDrawStatusCommand : IGetDisplayDrawStatusCommand, IGetDisplayDrawStatusTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetDisplayDrawStatusCommand(Toy toy)
        {
            _toy = toy;
            // The pair here must stay the same as the one in both send calls, or replies and
            // requests no longer line up.
            _toy.RegisterApiResponseHandler(21, 6, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty replies are dropped without raising an event.
            if (data == null || data.Length == 0)
            {
                return;
            }
            List<byte> Data = new List<byte>(data);
            int index = 0;
            // Any nonzero byte counts as true, so 0x00 gives false while 0x01 and 0x02 both give
            // true.
            bool DisplayDrawStatus = Data.GetRange(index, 1)[0] != 0;
            index += 1;
            var p = new GetDisplayDrawStatusResponseEventArgs(new ResponseStatus(source), DisplayDrawStatus);
            (_toy as IOnGetDisplayDrawStatusResponse)?.OnGetDisplayDrawStatusResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetDisplayDrawStatus()
        {
            // The parameterless overloads differ only in using 255 as the target id.
            byte targetId = 255;
            GetDisplayDrawStatusInternal(targetId);
        }

        public void GetDisplayDrawStatus(byte targetId)
        {
            GetDisplayDrawStatusInternal(targetId);
        }

        private void GetDisplayDrawStatusInternal(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            _toy.SendApiCommand(21, 6, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task GetDisplayDrawStatusAsync()
        {
            byte targetId = 255;
            await GetDisplayDrawStatusInternalAsync(targetId);
        }

        public async Task GetDisplayDrawStatusAsync(byte targetId)
        {
            await GetDisplayDrawStatusInternalAsync(targetId);
        }

        private async Task GetDisplayDrawStatusInternalAsync(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            await _toy.SendApiCommandAsync(21, 6, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
