/*
 * Asks the robot for the fault status of one efuse. The 19/40 request carries the efuse id as its
 * only byte. The constructor registers for the matching 0x13/0x28 reply, which yields one status
 * byte for the Toy. Overloads only choose the target id, defaulting to 0xFF, and the sync and
 * async helpers build the same payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class GetEfuseFaultStatusCommand : IGetEfuseFaultStatusCommand, IGetEfuseFaultStatusTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetEfuseFaultStatusCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x28, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data raises no event, which guarantees the byte read below exists.
            if (data == null || data.Length == 0) return;
            var dataList = new List<byte>(data);
            var i = 0;
            // The status is kept as a raw byte and not cast to an enum, so listeners interpret its
            // value themselves. Any extra bytes are ignored.
            var faultStatus = dataList.GetRange(i, 1)[0];
            i += 1;
            var tempArgs = new GetEfuseFaultStatusResponseEventArgs(new ResponseStatus(source), faultStatus);
            // Only a Toy implementing IOnGetEfuseFaultStatusResponse is told.
            if(_toy is IOnGetEfuseFaultStatusResponse calledEvent)
            {
                calledEvent.OnGetEfuseFaultStatusResponse(tempArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            
        }

        public void GetEfuseFaultStatus(EfuseIds efuseId)
        {
            const byte targetId = 0xFF;
            GetEfuseFaultStatusInternal(efuseId, targetId);
        }

        public void GetEfuseFaultStatus(EfuseIds efuseId, byte targetId)
        {
            GetEfuseFaultStatusInternal(efuseId, targetId);
        }

        private void GetEfuseFaultStatusInternal(EfuseIds efuseId, byte targetId)  
        {
            var data = new List<byte>();
            // The efuse id is sent as its byte value. The event built from the reply holds no id,
            // so the listener must remember which efuse each request named.
            data.Add((byte)efuseId);
            _toy.SendApiCommand(19, 40, data.ToArray(), targetId);
        }
        
        public async Task GetEfuseFaultStatusAsync(EfuseIds efuseId)
        {
            const byte targetId = 0xFF;
            await GetEfuseFaultStatusInternalAsync(efuseId, targetId);
        }
        
        public async Task GetEfuseFaultStatusAsync(EfuseIds efuseId, byte targetId)
        {
            await GetEfuseFaultStatusInternalAsync(efuseId, targetId);
        }
        
        private async Task GetEfuseFaultStatusInternalAsync(EfuseIds efuseId, byte targetId)
        {
            var data = new List<byte>();
            data.Add((byte)efuseId);
            await _toy.SendApiCommandAsync(19, 40, data.ToArray(), targetId);
        }
    }
}
