/*
 * Reads the current measured by a chosen current-sense amplifier. Requests go out as 19/39 with
 * the amplifier id as the only payload byte. The constructor registers for the matching 0x13/0x27
 * reply, whose first four bytes are parsed as a big-endian float and passed to the Toy. The sync
 * and async paths build identical payloads and must be changed together.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class GetCurrentSenseAmplifierCurrentCommand : IGetCurrentSenseAmplifierCurrentCommand, IGetCurrentSenseAmplifierCurrentTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetCurrentSenseAmplifierCurrentCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x27, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data raises no event. Non-empty data under four bytes makes GetRange
            // throw ArgumentException.
            if (data == null || data.Length == 0) return;
            var dataList = new List<byte>(data);
            var i = 0;
            var current = dataList.GetRange(i, 4);
            // Reversal converts the big-endian wire order for BitConverter on a little-endian
            // host. For example, bytes 3F C0 00 00 become 00 00 C0 3F, which reads as 1.5.
            current.Reverse();
            var amplifierCurrent = BitConverter.ToSingle(current.ToArray(), 0);
            i += 4;
            var tempArgs = new GetCurrentSenseAmplifierCurrentResponseEventArgs(new ResponseStatus(source), amplifierCurrent);
            // The reading is delivered only to a Toy implementing
            // IOnGetCurrentSenseAmplifierCurrentResponse. The reply carries no amplifier id, so
            // the listener must track which amplifier it asked about.
            if(_toy is IOnGetCurrentSenseAmplifierCurrentResponse calledEvent)
            {
                calledEvent.OnGetCurrentSenseAmplifierCurrentResponse(tempArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            
        }

        public void GetCurrentSenseAmplifierCurrent(AmplifierIds amplifierId)
        {
            const byte targetId = 0xFF;
            GetCurrentSenseAmplifierCurrentInternal(amplifierId, targetId);
        }

        public void GetCurrentSenseAmplifierCurrent(AmplifierIds amplifierId, byte targetId)
        {
            GetCurrentSenseAmplifierCurrentInternal(amplifierId, targetId);
        }

        private void GetCurrentSenseAmplifierCurrentInternal(AmplifierIds amplifierId, byte targetId)  
        {
            var data = new List<byte>();
            // The AmplifierIds value is cast to one byte and sent as the entire payload.
            data.Add((byte)amplifierId);
            _toy.SendApiCommand(19, 39, data.ToArray(), targetId);
        }
        
        public async Task GetCurrentSenseAmplifierCurrentAsync(AmplifierIds amplifierId)
        {
            const byte targetId = 0xFF;
            await GetCurrentSenseAmplifierCurrentInternalAsync(amplifierId, targetId);
        }
        
        public async Task GetCurrentSenseAmplifierCurrentAsync(AmplifierIds amplifierId, byte targetId)
        {
            await GetCurrentSenseAmplifierCurrentInternalAsync(amplifierId, targetId);
        }
        
        private async Task GetCurrentSenseAmplifierCurrentInternalAsync(AmplifierIds amplifierId, byte targetId)
        {
            var data = new List<byte>();
            data.Add((byte)amplifierId);
            await _toy.SendApiCommandAsync(19, 39, data.ToArray(), targetId);
        }
    }
}
