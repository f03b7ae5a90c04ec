/*
 * Reads the text color from the toy with the pair 21, 8 and an empty request. The layout matches
 * the background color query: the reply's first three bytes are red, green and blue. The
 * constructor registers the handler for the pair used by every send below. The sync and async
 * overloads differ only in the send call and in whether they take a target id or use 255. The
 * decoded color goes to the toy only if it implements the matching response interface.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class GetTextColorCommand : IGetTextColorCommand, IGetTextColorTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetTextColorCommand(Toy toy)
        {
            _toy = toy;
            // The pair must match both send calls, or replies arrive under a pair nobody handles
            // here.
            _toy.RegisterApiResponseHandler(21, 8, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply raises no event.
            if (data == null || data.Length == 0)
            {
                return;
            }
            List<byte> Data = new List<byte>(data);
            int index = 0;
            // Offsets 0, 1 and 2 hold red, green and blue, so a reply of FF 00 80 yields red 255,
            // green 0 and blue 128.
            byte RedByte = Data.GetRange(index, 1)[0];
            index += 1;
            byte GreenByte = Data.GetRange(index, 1)[0];
            index += 1;
            byte BlueByte = Data.GetRange(index, 1)[0];
            index += 1;
            var p = new GetTextColorResponseEventArgs(new ResponseStatus(source), RedByte, GreenByte, BlueByte);
            (_toy as IOnGetTextColorResponse)?.OnGetTextColorResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetTextColor()
        {
            // Calls without a target id send to 255.
            byte targetId = 255;
            GetTextColorInternal(targetId);
        }

        public void GetTextColor(byte targetId)
        {
            GetTextColorInternal(targetId);
        }

        private void GetTextColorInternal(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            _toy.SendApiCommand(21, 8, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task GetTextColorAsync()
        {
            byte targetId = 255;
            await GetTextColorInternalAsync(targetId);
        }

        public async Task GetTextColorAsync(byte targetId)
        {
            await GetTextColorInternalAsync(targetId);
        }

        private async Task GetTextColorInternalAsync(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            await _toy.SendApiCommandAsync(21, 8, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
