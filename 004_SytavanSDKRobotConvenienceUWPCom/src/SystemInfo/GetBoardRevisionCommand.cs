/*
 * Asks the toy for its board revision and hands the one-byte answer back to the toy as an event.
 * The constructor registers this instance as the reply handler for the pair 0x11, 0x03, and all
 * four send paths use that same pair, so changing one means changing the other. Sending and
 * receiving are separate steps. The Get methods only send the request through the toy. The reply
 * arrives later through HandleApiReponse, which builds the event arguments and passes them to the
 * toy only if the toy implements IOnGetBoardRevisionResponse.
 */
using System;
using System.Collections.Generic;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetBoardRevisionCommand : IGetBoardRevisionCommand,
        IGetBoardRevisionTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetBoardRevisionCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x03, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty payload ends the call and no event is raised; otherwise the first
            // byte is taken as the revision.
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            byte boardrevision = dataList.GetRange(currentPosition, 1)[0];
            currentPosition += 1;

            GetBoardRevisionResponseEventArgs eventArgs = new GetBoardRevisionResponseEventArgs(new ResponseStatus(source), boardrevision);

            if (_toy is IOnGetBoardRevisionResponse)
                ((IOnGetBoardRevisionResponse)_toy).OnGetBoardRevisionResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetBoardRevision()
        {
            // The overloads without a target argument send to 0xFF; the targeted ones pass the
            // caller's byte through unchanged.
            byte target = 0xFF;
            GetBoardRevisionInternal(target);
        }
        public void GetBoardRevision(byte targetId)
        {
            GetBoardRevisionInternal(targetId);
        }

        private void GetBoardRevisionInternal(byte targetId)
        {
            _toy.SendApiCommand(0x11, 0x03, null, targetId);
        }

        public async System.Threading.Tasks.Task GetBoardRevisionAsync()
        {
            byte target = 0xFF;
            await GetBoardRevisionInternalAsync(target);
        }
        public async System.Threading.Tasks.Task GetBoardRevisionAsync(byte targetId)
        {
            await GetBoardRevisionInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetBoardRevisionInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x11, 0x03, null, targetId);
        }
    }
}
