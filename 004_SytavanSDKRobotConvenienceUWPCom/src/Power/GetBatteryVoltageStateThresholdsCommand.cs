/*
 * Reads the robot's three battery voltage thresholds. The request (19/38) sends no payload. The
 * constructor registers under the matching 0x13/0x26, and the reply is split into warning, low and
 * critical levels that are passed to the Toy in one event. Public overloads only choose the target
 * id, 0xFF by default, and route to the sync or async helper, which must stay in step.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class GetBatteryVoltageStateThresholdsCommand : IGetBatteryVoltageStateThresholdsCommand, IGetBatteryVoltageStateThresholdsTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetBatteryVoltageStateThresholdsCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x26, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data raises no event. A reply must hold at least twelve bytes, because
            // a shorter non-empty one makes one of the GetRange calls throw.
            if (data == null || data.Length == 0) return;
            var dataList = new List<byte>(data);
            var i = 0;
            // Bytes 0–3 hold the warning level, 4–7 the low level and 8–11 the critical level,
            // each as a big-endian float. i advances by four after each read so the next one
            // starts where the last ended. Any bytes after the twelfth are ignored.
            var warningLevel = dataList.GetRange(i, 4);
            // Reversing turns the big-endian bytes into the order BitConverter expects on a
            // little-endian host. For example, 40 40 00 00 becomes 00 00 40 40, which reads as
            // 3.0.
            warningLevel.Reverse();
            var batteryWarningLevel = BitConverter.ToSingle(warningLevel.ToArray(), 0);
            i += 4;
            var lowLevel = dataList.GetRange(i, 4);
            lowLevel.Reverse();
            var batteryLowLevel = BitConverter.ToSingle(lowLevel.ToArray(), 0);
            i += 4;
            var criticalLevel = dataList.GetRange(i, 4);
            criticalLevel.Reverse();
            var batteryCriticalLevel = BitConverter.ToSingle(criticalLevel.ToArray(), 0);
            i += 4;
            var tempArgs = new GetBatteryVoltageStateThresholdsResponseEventArgs(new ResponseStatus(source), batteryWarningLevel, batteryLowLevel, batteryCriticalLevel);
            // The three levels reach the Toy only if it implements
            // IOnGetBatteryVoltageStateThresholdsResponse.
            if(_toy is IOnGetBatteryVoltageStateThresholdsResponse calledEvent)
            {
                calledEvent.OnGetBatteryVoltageStateThresholdsResponse(tempArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            
        }

        public void GetBatteryVoltageStateThresholds()
        {
            const byte targetId = 0xFF;
            GetBatteryVoltageStateThresholdsInternal(targetId);
        }

        public void GetBatteryVoltageStateThresholds(byte targetId)
        {
            GetBatteryVoltageStateThresholdsInternal(targetId);
        }

        private void GetBatteryVoltageStateThresholdsInternal(byte targetId)
        {
            _toy.SendApiCommand(19, 38, null, targetId);
        }
        
        public async Task GetBatteryVoltageStateThresholdsAsync()
        {
            const byte targetId = 0xFF;
            await GetBatteryVoltageStateThresholdsInternalAsync(targetId);
        }
        
        public async Task GetBatteryVoltageStateThresholdsAsync(byte targetId)
        {
            await GetBatteryVoltageStateThresholdsInternalAsync(targetId);
        }
        
        private async Task GetBatteryVoltageStateThresholdsInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(19, 38, null, targetId);
        }
    }
}
