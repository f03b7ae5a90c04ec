/*
 * Requests a battery voltage reading from the robot and turns the reply into a float for the Toy.
 * The constructor registers this object under 0x13/0x25, the hex form of the 19/37 pair that every
 * send method passes, so replies to these requests come back to HandleApiReponse. The sync and
 * async overloads differ only in calling SendApiCommand or awaiting SendApiCommandAsync. Both
 * build the same one-byte payload, so a change to one must be copied to the other.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class GetBatteryVoltageInVoltsCommand : IGetBatteryVoltageInVoltsCommand, IGetBatteryVoltageInVoltsTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetBatteryVoltageInVoltsCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x25, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data raises no event. Non-empty data shorter than four bytes makes the
            // GetRange below throw ArgumentException.
            if (data == null || data.Length == 0) return;
            var dataList = new List<byte>(data);
            var i = 0;
            var reloadTime = dataList.GetRange(i, 4);
            // The first four bytes are read as a big-endian float. Reversing them gives the order
            // BitConverter expects on a little-endian host. For example, 40 80 00 00 becomes 00 00
            // 80 40, which reads as 4.0.
            reloadTime.Reverse();
            var correspondingVoltage = BitConverter.ToSingle(reloadTime.ToArray(), 0);
            i += 4;
            var tempArgs = new GetBatteryVoltageInVoltsResponseEventArgs(new ResponseStatus(source), correspondingVoltage);
            // The value is delivered only when the Toy implements
            // IOnGetBatteryVoltageInVoltsResponse; otherwise the parsed result is dropped.
            if(_toy is IOnGetBatteryVoltageInVoltsResponse calledEvent)
            {
                calledEvent.OnGetBatteryVoltageInVoltsResponse(tempArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            
        }

        public void GetBatteryVoltageInVolts(BatteryVoltageReadingTypes readingType)
        {
            // 0xFF is the target id used when the caller names none.
            const byte targetId = 0xFF;
            GetBatteryVoltageInVoltsInternal(readingType, targetId);
        }

        public void GetBatteryVoltageInVolts(BatteryVoltageReadingTypes readingType, byte targetId)
        {
            GetBatteryVoltageInVoltsInternal(readingType, targetId);
        }

        private void GetBatteryVoltageInVoltsInternal(BatteryVoltageReadingTypes readingType, byte targetId)  
        {
            var data = new List<byte>();
            // The reading type is sent as its enum value cast to a single byte, which is the whole
            // payload.
            data.Add((byte)readingType);
            _toy.SendApiCommand(19, 37, data.ToArray(), targetId);
        }
        
        public async Task GetBatteryVoltageInVoltsAsync(BatteryVoltageReadingTypes readingType)
        {
            const byte targetId = 0xFF;
            await GetBatteryVoltageInVoltsInternalAsync(readingType, targetId);
        }
        
        public async Task GetBatteryVoltageInVoltsAsync(BatteryVoltageReadingTypes readingType, byte targetId)
        {
            await GetBatteryVoltageInVoltsInternalAsync(readingType, targetId);
        }
        
        private async Task GetBatteryVoltageInVoltsInternalAsync(BatteryVoltageReadingTypes readingType, byte targetId)
        {
            var data = new List<byte>();
            data.Add((byte)readingType);
            await _toy.SendApiCommandAsync(19, 37, data.ToArray(), targetId);
        }
    }
}
