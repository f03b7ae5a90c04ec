using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Reads the battery voltage. The reply is a 2-byte big-endian unsigned value in units of 0.01
    /// V.
    /// </summary>
    sealed internal class GetBatteryVoltageCommand : IGetBatteryVoltageCommand, IGetBatteryVoltageTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// <summary>
        /// Gets the current battery voltage in hundredths of a volt.
        /// This command makes the Ip/s wake up from a battery voltage call response.
        /// The value of voltage is measured in increments of 0.01V.
        /// </summary>
        ///
        /// <param name="toy"></param>
        internal GetBatteryVoltageCommand(Toy toy)
        {
            _toy = toy;
            // The handler is registered under 0x13, 0x03, the pair both senders use.
            _toy.RegisterApiResponseHandler(0x13, 0x03, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply is ignored. A 1-byte reply would make GetRange throw.
            if (data == null || data.Length == 0)
                return;

            List<byte> Data = new List<byte>(data);
            int offset = 0;
            List<byte> voltageListBigEndian = Data.GetRange(offset, 2);
            // The bytes are reversed into host order. For example, 01 A4 gives 420, which is 4.20
            // V.
            voltageListBigEndian.Reverse();
            System.UInt16 voltage = System.BitConverter.ToUInt16(voltageListBigEndian.ToArray(), 0);
            offset = offset + 2;
            // The raw count in hundredths of a volt is passed on, not converted to volts.
            var args = new GetBatteryVoltageResponseEventArgs(new ResponseStatus(source), voltage);
            if (_toy is IOnGetBatteryVoltageResponse toy)
            {
                toy.OnGetBatteryVoltageResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Failure replies raise no event.
            ;
        }

        /// <summary>
        /// Gets the current battery voltage in hundredths of a volt.
        /// This command makes the Ip/s wake up from a battery voltage call response.
        /// The value of voltage is measured in increments of 0.01V.
        /// </summary>
        ///
        /// Returns voltage - Battery voltage in centivolts. Each LSB is .01 volts
        ///
        public void GetBatteryVoltage()
        {
            // 0xFF is the default targetId.
            byte targetId =  0xFF;
            GetBatteryVoltageInternal(targetId);
        }
        /// <summary>
        /// Gets the current battery voltage in hundredths of a volt.
        /// This command makes the Ip/s wake up from a battery voltage call response.
        /// The value of voltage is measured in increments of 0.01V.
        /// </summary>
        ///
        /// Returns voltage - Battery voltage in centivolts. Each LSB is .01 volts
        ///
        public void GetBatteryVoltage(byte targetId)
        {
            GetBatteryVoltageInternal(targetId);
        }
        private void GetBatteryVoltageInternal(byte targetId)
        {
            // The request has no arguments, so null is sent as the payload.
            _toy.SendApiCommand(0x13, 0x03, null, targetId);
        }
        
        /// <summary>
        /// Gets the current battery voltage in hundredths of a volt.
        /// This command makes the Ip/s wake up from a battery voltage call response.
        /// The value of voltage is measured in increments of 0.01V.
        /// </summary>
        ///
        public async Task GetBatteryVoltageAsync()
        {
            byte targetId =  0xFF;
            await GetBatteryVoltageInternalAsync(targetId);
        }
        /// <summary>
        /// Gets the current battery voltage in hundredths of a volt.
        /// This command makes the Ip/s wake up from a battery voltage call response.
        /// The value of voltage is measured in increments of 0.01V.
        /// </summary>
        ///
        public async Task GetBatteryVoltageAsync(byte targetId)
        {
            await GetBatteryVoltageInternalAsync(targetId);
        }
        private async Task GetBatteryVoltageInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x13, 0x03, null, targetId);
        }
    }
}
