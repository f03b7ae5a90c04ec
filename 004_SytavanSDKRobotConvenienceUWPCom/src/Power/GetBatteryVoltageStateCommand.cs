/*
 * Asks the robot for its battery voltage state and hands the reply to the Toy as a
 * BatteryVoltageStates value. The request goes out as 19/23 with no payload, and the constructor
 * registers for the matching 0x13/0x17 reply. Each public overload funnels into one sync or one
 * async helper, with 0xFF as the target when none is given.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class GetBatteryVoltageStateCommand : IGetBatteryVoltageStateCommand, IGetBatteryVoltageStateTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetBatteryVoltageStateCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x17, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data raises no event, which guarantees at least one byte for the read
            // below.
            if (data == null || data.Length == 0) return;
            var dataList = new List<byte>(data);
            var i = 0;
            // Only the first byte is used. C# casts it to the enum without a range check, so an
            // unknown byte becomes an undefined BatteryVoltageStates value rather than an error.
            var batteryVoltageState = (BatteryVoltageStates)dataList.GetRange(i, 1)[0];
            i += 1;
            var tempArgs = new GetBatteryVoltageStateResponseEventArgs(new ResponseStatus(source), batteryVoltageState);
            // Only a Toy implementing IOnGetBatteryVoltageStateResponse receives the result.
            if(_toy is IOnGetBatteryVoltageStateResponse calledEvent)
            {
                calledEvent.OnGetBatteryVoltageStateResponse(tempArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            
        }

        public void GetBatteryVoltageState()
        {
            const byte targetId = 0xFF;
            GetBatteryVoltageStateInternal(targetId);
        }

        public void GetBatteryVoltageState(byte targetId)
        {
            GetBatteryVoltageStateInternal(targetId);
        }

        private void GetBatteryVoltageStateInternal(byte targetId)
        {
            _toy.SendApiCommand(19, 23, null, targetId);
        }
        
        public async Task GetBatteryVoltageStateAsync()
        {
            const byte targetId = 0xFF;
            await GetBatteryVoltageStateInternalAsync(targetId);
        }
        
        public async Task GetBatteryVoltageStateAsync(byte targetId)
        {
            await GetBatteryVoltageStateInternalAsync(targetId);
        }
        
        private async Task GetBatteryVoltageStateInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(19, 23, null, targetId);
        }
    }
}
