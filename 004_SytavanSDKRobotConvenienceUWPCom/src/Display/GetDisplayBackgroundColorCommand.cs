/*
 * Reads the display's background color from the toy. A request with the pair 21, 9 and no payload
 * goes out through the toy, and the reply comes back to the handler the constructor registered for
 * that same pair. The handler turns the first three reply bytes into red, green and blue. It wraps
 * them with a status built from the source byte and hands them to the toy only when the toy
 * implements the matching response interface. The sync and async methods differ only in which send
 * call they use, and neither returns the color; it arrives later through that callback.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class GetDisplayBackgroundColorCommand : IGetDisplayBackgroundColorCommand, IGetDisplayBackgroundColorTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetDisplayBackgroundColorCommand(Toy toy)
        {
            _toy = toy;
            // Registers under the same pair (21, 9) that both send calls below use, so changing
            // one means changing the other.
            _toy.RegisterApiResponseHandler(21, 9, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply raises no event at all.
            if (data == null || data.Length == 0)
            {
                return;
            }
            List<byte> Data = new List<byte>(data);
            int index = 0;
            // Bytes are read in the order red, green, blue from offsets 0, 1 and 2, so a reply of
            // 10 20 30 gives red 10, green 20 and blue 30.
            byte RedByte = Data.GetRange(index, 1)[0];
            index += 1;
            byte GreenByte = Data.GetRange(index, 1)[0];
            index += 1;
            byte BlueByte = Data.GetRange(index, 1)[0];
            index += 1;
            var p = new GetDisplayBackgroundColorResponseEventArgs(new ResponseStatus(source), RedByte, GreenByte, BlueByte);
            (_toy as IOnGetDisplayBackgroundColorResponse)?.OnGetDisplayBackgroundColorResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetDisplayBackgroundColor()
        {
            // Overloads without a target id pass the fixed id 255 and otherwise behave the same.
            byte targetId = 255;
            GetDisplayBackgroundColorInternal(targetId);
        }

        public void GetDisplayBackgroundColor(byte targetId)
        {
            GetDisplayBackgroundColorInternal(targetId);
        }

        private void GetDisplayBackgroundColorInternal(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            _toy.SendApiCommand(21, 9, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task GetDisplayBackgroundColorAsync()
        {
            byte targetId = 255;
            await GetDisplayBackgroundColorInternalAsync(targetId);
        }

        public async Task GetDisplayBackgroundColorAsync(byte targetId)
        {
            await GetDisplayBackgroundColorInternalAsync(targetId);
        }

        private async Task GetDisplayBackgroundColorInternalAsync(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            await _toy.SendApiCommandAsync(21, 9, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
