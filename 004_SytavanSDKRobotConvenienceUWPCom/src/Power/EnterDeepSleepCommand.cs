using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Deep sleep request with command id 0x00. The single payload byte is the delay in seconds
    /// before sleep begins.
    /// </summary>
    sealed internal class EnterDeepSleepCommand : IEnterDeepSleepCommand, IEnterDeepSleepTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// <summary>
        /// Enters the Ip/s into sleep mode.
        ///
        /// In sleep mode, the Ip/s will become peripheral disengage from the Bluetooth
        /// Low Energy network and will disable as many systems as possible
        /// before entering its lowest possible power consumption state.
        /// </summary>
        ///
        /// <param name="toy"></param>
        internal EnterDeepSleepCommand(Toy toy)
        {
            _toy = toy;
            // Replies to 0x13, 0x00 are routed here. Registration and sends must use the same id
            // pair.
            _toy.RegisterApiResponseHandler(0x13, 0x00, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Only a status is reported. The reply carries no decoded data.
            var args = new EnterDeepSleepResponseEventArgs(new ResponseStatus(source));
            if (_toy is IOnEnterDeepSleepResponse toy)
            {
                // The event is raised only when the toy implements IOnEnterDeepSleepResponse.
                toy.OnEnterDeepSleepResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Failures raise no event, so a rejected sleep request can only be noticed because the
            // expected response never arrives.
            ;
        }

        /// <summary>
        /// Enters the Ip/s into sleep mode.
        ///
        /// In sleep mode, the Ip/s will become peripheral disengage from the Bluetooth
        /// Low Energy network and will disable as many systems as possible
        /// before entering its lowest possible power consumption state.
        /// </summary>
        ///
        /// Returns EnterDeepSleepResponse with a description and a success or error flag.
        ///
        /// <param name="secondsUntilDeepSleep">
        /// Number of seconds before entering deep sleep
        /// </param>
        public void EnterDeepSleep(byte secondsUntilDeepSleep)
        {
            // 0xFF is the default targetId.
            byte targetId =  0xFF;
            EnterDeepSleepInternal(secondsUntilDeepSleep, targetId);
        }
        /// <summary>
        /// Enters the Ip/s into sleep mode.
        ///
        /// In sleep mode, the Ip/s will become peripheral disengage from the Bluetooth
        /// Low Energy network and will disable as many systems as possible
        /// before entering its lowest possible power consumption state.
        /// </summary>
        ///
        /// Returns EnterDeepSleepResponse with a description and a success or error flag.
        ///
        /// <param name="secondsUntilDeepSleep">
        /// Number of seconds before entering deep sleep
        /// </param>
        public void EnterDeepSleep(byte secondsUntilDeepSleep, byte targetId)
        {
            EnterDeepSleepInternal(secondsUntilDeepSleep, targetId);
        }
        private void EnterDeepSleepInternal(byte secondsUntilDeepSleep, byte targetId)
        {
            List<byte> data = new List<byte>();
            // Because the delay is a byte, it can only range from 0 to 255 seconds. What 0 means
            // is left to the device.
            data.Add(secondsUntilDeepSleep);
            _toy.SendApiCommand(0x13, 0x00, data.ToArray(), targetId);
        }
        
        /// <summary>
        /// Enters the Ip/s into sleep mode.
        ///
        /// In sleep mode, the Ip/s will become peripheral disengage from the Bluetooth
        /// Low Energy network and will disable as many systems as possible
        /// before entering its lowest possible power consumption state.
        /// </summary>
        ///
        public async Task EnterDeepSleepAsync(byte secondsUntilDeepSleep)
        {
            byte targetId =  0xFF;
            await EnterDeepSleepInternalAsync(secondsUntilDeepSleep, targetId);
        }
        /// <summary>
        /// Enters the Ip/s into sleep mode.
        ///
        /// In sleep mode, the Ip/s will become peripheral disengage from the Bluetooth
        /// Low Energy network and will disable as many systems as possible
        /// before entering its lowest possible power consumption state.
        /// </summary>
        ///
        public async Task EnterDeepSleepAsync(byte secondsUntilDeepSleep, byte targetId)
        {
            await EnterDeepSleepInternalAsync(secondsUntilDeepSleep, targetId);
        }
        private async Task EnterDeepSleepInternalAsync(byte secondsUntilDeepSleep, byte targetId)
        {
            List<byte> data = new List<byte>();
            data.Add(secondsUntilDeepSleep);
            // The awaited task finishes once the command has been sent, not once the toy has gone
            // to sleep.
            await _toy.SendApiCommandAsync(0x13, 0x00, data.ToArray(), targetId);
        }
    }
}
