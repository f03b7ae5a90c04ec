using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Reads the battery percentage, which the reply gives as a single byte.
    /// </summary>
    sealed internal class GetBatteryPercentageCommand : IGetBatteryPercentageCommand, IGetBatteryPercentageTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// <summary>
        /// Gets the current battery percentage (between 100% and 0%). A full battery is considered
        /// 100% while a low battery is considered 0%. Returns 255 if unknown value.
        /// </summary>
        ///
        /// <param name="toy"></param>
        internal GetBatteryPercentageCommand(Toy toy)
        {
            _toy = toy;
            // Replies to 0x13, 0x10 are routed to this handler.
            _toy.RegisterApiResponseHandler(0x13, 0x10, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A reply with no payload is dropped and raises no event.
            if (data == null || data.Length == 0)
                return;

            List<byte> Data = new List<byte>(data);
            int offset = 0;
            // The byte is passed through unchanged, so the reserved unknown value 255 reaches the
            // event exactly as received.
            byte percent = Data.GetRange(offset, 1)[0];
            offset += 1;
            var args = new GetBatteryPercentageResponseEventArgs(new ResponseStatus(source), percent);
            if (_toy is IOnGetBatteryPercentageResponse toy)
            {
                // The event is raised only for toys that implement
                // IOnGetBatteryPercentageResponse.
                toy.OnGetBatteryPercentageResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Failures are discarded.
            ;
        }

        /// <summary>
        /// Gets the current battery percentage (between 100% and 0%). A full battery is considered
        /// 100% while a low battery is considered 0%. Returns 255 if unknown value.
        /// </summary>
        ///
        /// Returns percent - Percent of a fully charged battery, 255 if unknown (not calibrated)
        ///
        public void GetBatteryPercentage()
        {
            // 0xFF is the default targetId.
            byte targetId =  0xFF;
            GetBatteryPercentageInternal(targetId);
        }
        /// <summary>
        /// Gets the current battery percentage (between 100% and 0%). A full battery is considered
        /// 100% while a low battery is considered 0%. Returns 255 if unknown value.
        /// </summary>
        ///
        /// Returns percent - Percent of a fully charged battery, 255 if unknown (not calibrated)
        ///
        public void GetBatteryPercentage(byte targetId)
        {
            GetBatteryPercentageInternal(targetId);
        }
        private void GetBatteryPercentageInternal(byte targetId)
        {
            // A null payload is sent because the request takes no arguments.
            _toy.SendApiCommand(0x13, 0x10, null, targetId);
        }
        
        /// <summary>
        /// Gets the current battery percentage (between 100% and 0%). A full battery is considered
        /// 100% while a low battery is considered 0%. Returns 255 if unknown value.
        /// </summary>
        ///
        public async Task GetBatteryPercentageAsync()
        {
            byte targetId =  0xFF;
            await GetBatteryPercentageInternalAsync(targetId);
        }
        /// <summary>
        /// Gets the current battery percentage (between 100% and 0%). A full battery is considered
        /// 100% while a low battery is considered 0%. Returns 255 if unknown value.
        /// </summary>
        ///
        public async Task GetBatteryPercentageAsync(byte targetId)
        {
            await GetBatteryPercentageInternalAsync(targetId);
        }
        private async Task GetBatteryPercentageInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x13, 0x10, null, targetId);
        }
    }
}
