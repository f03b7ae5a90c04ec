/*
 * Requests the display mode with the pair 21, 1 and reports the answer as a DisplayModes value.
 * The constructor registers the handler for that same pair. The get methods, sync or async and
 * with or without a target id, all funnel into one send with an empty payload. When the reply
 * arrives, its first byte becomes the event value, which goes to the toy only if the toy
 * implements the matching response interface.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class GetDisplayModeCommand : IGetDisplayModeCommand, IGetDisplayModeTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetDisplayModeCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(21, 1, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply produces no event.
            if (data == null || data.Length == 0)
            {
                return;
            }
            List<byte> Data = new List<byte>(data);
            int index = 0;
            // The byte is cast straight to DisplayModes with no range check, so a byte the enum
            // does not declare is passed on as an undeclared enum value instead of being rejected.
            DisplayModes DisplayMode = (DisplayModes)Data.GetRange(index, 1)[0];
            index += 1;
            var p = new GetDisplayModeResponseEventArgs(new ResponseStatus(source), DisplayMode);
            (_toy as IOnGetDisplayModeResponse)?.OnGetDisplayModeResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetDisplayMode()
        {
            byte targetId = 255;
            GetDisplayModeInternal(targetId);
        }

        public void GetDisplayMode(byte targetId)
        {
            GetDisplayModeInternal(targetId);
        }

        private void GetDisplayModeInternal(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            // The payload is null because the request carries no arguments, only the pair 21, 1
            // and the target.
            _toy.SendApiCommand(21, 1, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task GetDisplayModeAsync()
        {
            byte targetId = 255;
            await GetDisplayModeInternalAsync(targetId);
        }

        public async Task GetDisplayModeAsync(byte targetId)
        {
            await GetDisplayModeInternalAsync(targetId);
        }

        private async Task GetDisplayModeInternalAsync(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            await _toy.SendApiCommandAsync(21, 1, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
