/*
 * Requests a protection status with the pair 21, 12 and reports it as a ProtectionStatuses value.
 * The constructor ties the object to the toy as the reply handler for that pair. The four public
 * get methods only choose between a given target id and 255, and between the sync and async send
 * calls. The reply's first byte is the whole result; it is wrapped with a status from the source
 * byte and forwarded if the toy implements the matching response interface.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class GetDisplayProtectionStatusCommand : IGetDisplayProtectionStatusCommand, IGetDisplayProtectionStatusTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetDisplayProtectionStatusCommand(Toy toy)
        {
            _toy = toy;
            // Uses the same pair as both send calls; keep them in step.
            _toy.RegisterApiResponseHandler(21, 12, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty replies are ignored, and no event fires.
            if (data == null || data.Length == 0)
            {
                return;
            }
            List<byte> Data = new List<byte>(data);
            int index = 0;
            // The byte is cast without checking it against the enum, so unknown values reach the
            // event as undeclared ProtectionStatuses values.
            ProtectionStatuses Protection = (ProtectionStatuses)Data.GetRange(index, 1)[0];
            index += 1;
            var p = new GetDisplayProtectionStatusResponseEventArgs(new ResponseStatus(source), Protection);
            (_toy as IOnGetDisplayProtectionStatusResponse)?.OnGetDisplayProtectionStatusResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetDisplayProtectionStatus()
        {
            // The fixed id 255 is the only difference from the overload that takes a target.
            byte targetId = 255;
            GetDisplayProtectionStatusInternal(targetId);
        }

        public void GetDisplayProtectionStatus(byte targetId)
        {
            GetDisplayProtectionStatusInternal(targetId);
        }

        private void GetDisplayProtectionStatusInternal(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            _toy.SendApiCommand(21, 12, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task GetDisplayProtectionStatusAsync()
        {
            byte targetId = 255;
            await GetDisplayProtectionStatusInternalAsync(targetId);
        }

        public async Task GetDisplayProtectionStatusAsync(byte targetId)
        {
            await GetDisplayProtectionStatusInternalAsync(targetId);
        }

        private async Task GetDisplayProtectionStatusInternalAsync(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            await _toy.SendApiCommandAsync(21, 12, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
