/*
 * Requests the display rotation with the pair 21, 10 and reports it as a DisplayRotations value.
 * The constructor registers this object as the handler for that pair, and every public method ends
 * in a send with an empty payload. The reply handler turns the first byte into the enum, adds a
 * status from the source byte and forwards both to the toy when the toy implements the matching
 * response interface. The byte layout is the one SetDisplayRotationCommand writes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class GetDisplayRotationCommand : IGetDisplayRotationCommand, IGetDisplayRotationTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetDisplayRotationCommand(Toy toy)
        {
            _toy = toy;
            // The same pair as in both send calls; replies for it arrive in the handler below.
            _toy.RegisterApiResponseHandler(21, 10, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length == 0)
            {
                return;
            }
            List<byte> Data = new List<byte>(data);
            int index = 0;
            // The byte is cast without a range check, so a value outside the declared rotations
            // passes through unchanged.
            DisplayRotations DisplayRotation = (DisplayRotations)Data.GetRange(index, 1)[0];
            index += 1;
            var p = new GetDisplayRotationResponseEventArgs(new ResponseStatus(source), DisplayRotation);
            (_toy as IOnGetDisplayRotationResponse)?.OnGetDisplayRotationResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetDisplayRotation()
        {
            // Without a target id the request goes to the fixed id 255.
            byte targetId = 255;
            GetDisplayRotationInternal(targetId);
        }

        public void GetDisplayRotation(byte targetId)
        {
            GetDisplayRotationInternal(targetId);
        }

        private void GetDisplayRotationInternal(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            _toy.SendApiCommand(21, 10, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task GetDisplayRotationAsync()
        {
            byte targetId = 255;
            await GetDisplayRotationInternalAsync(targetId);
        }

        public async Task GetDisplayRotationAsync(byte targetId)
        {
            await GetDisplayRotationInternalAsync(targetId);
        }

        private async Task GetDisplayRotationInternalAsync(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            // The returned task covers only the send; the rotation value still arrives only
            // through the response handler.
            await _toy.SendApiCommandAsync(21, 10, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
