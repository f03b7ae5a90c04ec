using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Toggles the voltage state change notification, which uses command id 0x1B. Registration,
    /// both senders and the reply handler all share the pair 0x13, 0x1B.
    /// </summary>
    sealed internal class EnableBatteryVoltageStateChangeNotifyCommand : IEnableBatteryVoltageStateChangeNotifyCommand, IEnableBatteryVoltageStateChangeNotifyTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// <summary>
        /// This requests the battery notify the toy when there is a significant state change
        /// </summary>
        ///
        /// <param name="toy"></param>
        internal EnableBatteryVoltageStateChangeNotifyCommand(Toy toy)
        {
            _toy = toy;
            // This registration has to use the same id pair as the send calls below, or replies to
            // this command will never reach this handler.
            _toy.RegisterApiResponseHandler(0x13, 0x1B, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // No payload is decoded. The event carries only a status built from the source byte.
            var args = new EnableBatteryVoltageStateChangeNotifyResponseEventArgs(new ResponseStatus(source));
            // When the toy does not implement the response interface, the reply is silently
            // ignored.
            if (_toy is IOnEnableBatteryVoltageStateChangeNotifyResponse toy)
            {
                toy.OnEnableBatteryVoltageStateChangeNotifyResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Failure codes and their descriptions are thrown away, so no event is raised when the
            // command fails.
            ;
        }

        /// <summary>
        /// Notify user when 60 seconds has elapsed since previous state change
        /// if battery is in Transitioning, OK, or Low state and low battery threshold is known
        ///
        /// Param isEnabled - true = enable notifications. False = Disable
        /// </summary>
        ///
        /// Returns EnableBatteryVoltageStateChangeNotifyResponse with no extra data to report..
        ///
        /// <param name="isEnabled">
        /// true = enable notifications,
        /// false = disable notificaitonsdd
        /// </param>
        public void EnableBatteryVoltageStateChangeNotify(bool isEnabled)
        {
            // 0xFF is the default targetId used when the caller does not name a target.
            byte targetId =  0xFF;
            EnableBatteryVoltageStateChangeNotifyInternal(isEnabled, targetId);
        }
        /// <summary>
        /// Notify user when 60 seconds has elapsed since previous state change
        /// if battery is in Transitioning, OK, or Low state and low battery threshold is known
        ///
        /// Param isEnabled - true = enable notifications. False = Disable
        /// </summary>
        ///
        /// Returns EnableBatteryVoltageStateChangeNotifyResponse with no extra data to report..
        ///
        /// <param name="isEnabled">
        /// true = enable notifications,
        /// false = disable notificaitonsdd
        /// </param>
        public void EnableBatteryVoltageStateChangeNotify(bool isEnabled, byte targetId)
        {
            EnableBatteryVoltageStateChangeNotifyInternal(isEnabled, targetId);
        }
        private void EnableBatteryVoltageStateChangeNotifyInternal(bool isEnabled, byte targetId)
        {
            List<byte> data = new List<byte>();
            // The flag goes out as a single byte: 1 to enable, 0 to disable.
            data.Add(Convert.ToByte(isEnabled));
            _toy.SendApiCommand(0x13, 0x1B, data.ToArray(), targetId);
        }
        
        /// <summary>
        /// Notify user when 60 seconds has elapsed since previous state change
        /// if battery is in Transitioning, OK, or Low state and low battery threshold is known
        ///
        /// Param isEnabled - true = enable notifications. False = Disable
        /// </summary>
        ///
        public async Task EnableBatteryVoltageStateChangeNotifyAsync(bool isEnabled)
        {
            byte targetId =  0xFF;
            await EnableBatteryVoltageStateChangeNotifyInternalAsync(isEnabled, targetId);
        }
        /// <summary>
        /// Notify user when 60 seconds has elapsed since previous state change
        /// if battery is in Transitioning, OK, or Low state and low battery threshold is known
        ///
        /// Param isEnabled - true = enable notifications. False = Disable
        /// </summary>
        ///
        public async Task EnableBatteryVoltageStateChangeNotifyAsync(bool isEnabled, byte targetId)
        {
            await EnableBatteryVoltageStateChangeNotifyInternalAsync(isEnabled, targetId);
        }
        private async Task EnableBatteryVoltageStateChangeNotifyInternalAsync(bool isEnabled, byte targetId)
        {
            List<byte> data = new List<byte>();
            data.Add(Convert.ToByte(isEnabled));
            // The task finishes when the send completes. It does not wait for the notification
            // reply.
            await _toy.SendApiCommandAsync(0x13, 0x1B, data.ToArray(), targetId);
        }
    }
}
