/*
 * Queries the charger state and hands the reply to the Toy as a ChargerStates value. The request
 * goes out as 19/31 with no payload, and the constructor registers for the matching 0x13/0x1F
 * reply. Public overloads only pick the target id, 0xFF when omitted, and pass it to a sync or
 * awaited async helper.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class GetChargerStateCommand : IGetChargerStateCommand, IGetChargerStateTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetChargerStateCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x1F, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data is dropped before the one-byte read below.
            if (data == null || data.Length == 0) return;
            var dataList = new List<byte>(data);
            var i = 0;
            // The cast does not validate, so a byte outside ChargerStates still produces an event
            // carrying an undefined value. Bytes after the first are ignored.
            var chargeState = (ChargerStates)dataList.GetRange(i, 1)[0];
            i += 1;
            var tempArgs = new GetChargerStateResponseEventArgs(new ResponseStatus(source), chargeState);
            // The Toy is notified only when it implements IOnGetChargerStateResponse.
            if(_toy is IOnGetChargerStateResponse calledEvent)
            {
                calledEvent.OnGetChargerStateResponse(tempArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            
        }

        public void GetChargerState()
        {
            const byte targetId = 0xFF;
            GetChargerStateInternal(targetId);
        }

        public void GetChargerState(byte targetId)
        {
            GetChargerStateInternal(targetId);
        }

        private void GetChargerStateInternal(byte targetId)
        {
            _toy.SendApiCommand(19, 31, null, targetId);
        }
        
        public async Task GetChargerStateAsync()
        {
            const byte targetId = 0xFF;
            await GetChargerStateInternalAsync(targetId);
        }
        
        public async Task GetChargerStateAsync(byte targetId)
        {
            await GetChargerStateInternalAsync(targetId);
        }
        
        private async Task GetChargerStateInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(19, 31, null, targetId);
        }
    }
}
