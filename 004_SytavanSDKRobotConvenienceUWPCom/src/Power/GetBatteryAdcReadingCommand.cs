using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Reads the raw battery ADC value. The reply payload is a 4-byte big-endian unsigned integer.
    /// </summary>
    sealed internal class GetBatteryAdcReadingCommand : IGetBatteryAdcReadingCommand, IGetBatteryAdcReadingTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// <summary>
        /// Returns the last ADC value read from the battery's ADC monitor IC
        /// (between 0 and 2^14 - 1). Returns 0 if IC has no power, failed to initialize,
        /// or failed to enable monitoring.
        ///
        /// This command does not require for the battery to be calibrated.
        /// </summary>
        ///
        /// <param name="toy"></param>
        internal GetBatteryAdcReadingCommand(Toy toy)
        {
            _toy = toy;
            // Replies to 0x13, 0x22 are routed here for decoding.
            _toy.RegisterApiResponseHandler(0x13, 0x22, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A reply with no payload is dropped without raising the response event.
            if (data == null || data.Length == 0)
                return;

            List<byte> Data = new List<byte>(data);
            int offset = 0;
            // GetRange throws when fewer than 4 bytes are present. The length check above only
            // rules out a null or empty array, and dataLength is never consulted.
            List<byte> valueListBigEndian = Data.GetRange(offset, 4);
            // The bytes are reversed from big-endian into the little-endian order that
            // BitConverter expects on common hosts. For example, 00 00 1F 40 becomes 8000.
            valueListBigEndian.Reverse();
            System.UInt32 value = System.BitConverter.ToUInt32(valueListBigEndian.ToArray(), 0);
            // The offset is advanced but never read again, so any bytes after the value are
            // ignored.
            offset = offset + 4;
            var args = new GetBatteryAdcReadingResponseEventArgs(new ResponseStatus(source), value);
            if (_toy is IOnGetBatteryAdcReadingResponse toy)
            {
                toy.OnGetBatteryAdcReadingResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Failures are discarded, so the caller sees no event when the reading fails.
            ;
        }

        /// <summary>
        /// Returns the last ADC value read from the battery's ADC monitor IC
        /// (between 0 and 2^14 - 1). Returns 0 if IC has no power, failed to initialize,
        /// or failed to enable monitoring.
        ///
        /// This command does not require for the battery to be calibrated.
        /// </summary>
        ///
        /// Returns value - Most recent ADC value measured.
        ///
        public void GetBatteryAdcReading()
        {
            // 0xFF is the default targetId.
            byte targetId =  0xFF;
            GetBatteryAdcReadingInternal(targetId);
        }
        /// <summary>
        /// Returns the last ADC value read from the battery's ADC monitor IC
        /// (between 0 and 2^14 - 1). Returns 0 if IC has no power, failed to initialize,
        /// or failed to enable monitoring.
        ///
        /// This command does not require for the battery to be calibrated.
        /// </summary>
        ///
        /// Returns value - Most recent ADC value measured.
        ///
        public void GetBatteryAdcReading(byte targetId)
        {
            GetBatteryAdcReadingInternal(targetId);
        }
        private void GetBatteryAdcReadingInternal(byte targetId)
        {
            // The request carries no payload, so null is sent.
            _toy.SendApiCommand(0x13, 0x22, null, targetId);
        }
        
        /// <summary>
        /// Returns the last ADC value read from the battery's ADC monitor IC
        /// (between 0 and 2^14 - 1). Returns 0 if IC has no power, failed to initialize,
        /// or failed to enable monitoring.
        ///
        /// This command does not require for the battery to be calibrated.
        /// </summary>
        ///
        public async Task GetBatteryAdcReadingAsync()
        {
            byte targetId =  0xFF;
            await GetBatteryAdcReadingInternalAsync(targetId);
        }
        /// <summary>
        /// Returns the last ADC value read from the battery's ADC monitor IC
        /// (between 0 and 2^14 - 1). Returns 0 if IC has no power, failed to initialize,
        /// or failed to enable monitoring.
        ///
        /// This command does not require for the battery to be calibrated.
        /// </summary>
        ///
        public async Task GetBatteryAdcReadingAsync(byte targetId)
        {
            await GetBatteryAdcReadingInternalAsync(targetId);
        }
        private async Task GetBatteryAdcReadingInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x13, 0x22, null, targetId);
        }
    }
}
