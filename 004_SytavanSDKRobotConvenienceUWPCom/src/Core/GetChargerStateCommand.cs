/*
 * Requests a charger state from a toy with command pair 0x00, 0x26 and turns the one-byte reply
 * into a GetChargerState response event. Construction registers the instance for the pair, so
 * replies to any of the four request overloads arrive at HandleApiReponse. The overloads that omit
 * a target id use 0xFF.
 */
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
    internal sealed class GetChargerStateCommand : IGetChargerStateCommand, IGetChargerStateTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetChargerStateCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(0x00, 0x26, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data ends here without an event. Any non-empty reply has at least the
            // one byte read below, so GetRange cannot throw.
            if (data == null || data.Length == 0) return;

            var trimmedData = new List<byte>(data);
            int dataIndex = 0;

            // The first byte is cast straight to ChargerStates. A value with no named member still
            // casts without error and is passed on as is.
            var chargerState = (ChargerStates) trimmedData.GetRange(dataIndex, 1)[0];
            dataIndex += 1;

            var e = new GetChargerStateResponseEventArgs(new ResponseStatus(source), chargerState);

            (_toy as IOnGetChargerStateResponse)?.OnGetChargerStateResponse(e);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Do nothing for now
        }

        public void GetChargerState()
        {
            byte targetId = 0xFF;
            GetChargerStateInternal(targetId);
        }

        public void GetChargerState(byte targetId)
        {
            GetChargerStateInternal(targetId);
        }

        private void GetChargerStateInternal(byte targetId)
        {
            _toy.SendApiCommand(0x00, 0x26, null, targetId);
        }

        public async System.Threading.Tasks.Task GetChargerStateAsync()
        {
            byte targetId = 0xFF;
            await GetChargerStateInternalAsync(targetId);
        }

        public async System.Threading.Tasks.Task GetChargerStateAsync(byte targetId)
        {
            await GetChargerStateInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetChargerStateInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x00, 0x26, null, targetId);
        }
    }
}
