using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Sends one power command and turns its reply into an event on the toy. The pair 0x13, 0x05 is
    /// used both to register the reply handler and to send, so the two values have to change
    /// together.
    /// </summary>
    sealed internal class EnableBatteryStateChangedNotifyCommand : IEnableBatteryStateChangedNotifyCommand, IEnableBatteryStateChangedNotifyTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// <summary>
        /// Api Command to enable/disable state change notification events
        /// </summary>
        ///
        /// <param name="toy"></param>
        internal EnableBatteryStateChangedNotifyCommand(Toy toy)
        {
            _toy = toy;
            // Registering in the constructor means replies are routed here for as long as the toy
            // holds this handler. Any reply carrying this id pair reaches HandleApiReponse,
            // whichever overload sent the request.
            _toy.RegisterApiResponseHandler(0x13, 0x05, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply body is not read. Only the source byte is passed on, wrapped in a
            // ResponseStatus.
            var args = new EnableBatteryStateChangedNotifyResponseEventArgs(new ResponseStatus(source));
            // The event is raised only when the toy implements the matching callback interface.
            // Otherwise the reply is dropped without any error.
            if (_toy is IOnEnableBatteryStateChangedNotifyResponse toy)
            {
                toy.OnEnableBatteryStateChangedNotifyResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Failures are dropped here, so a caller waiting for the response event gets nothing
            // when the command fails.
            ;
        }

        /// <summary>
        /// Api Command to enable/disable state change notification events.
        /// </summary>
        ///
        /// Returns EnableBatteryStateChangedNotifyResponse with a description and a success or error flag.
        ///
        /// <param name="isEnabled">
        /// true = enable notifications,
        /// false = disable notificaitonsdd
        /// </param>
        public void EnableBatteryStateChangedNotify(bool isEnabled)
        {
            // When no target is given, 0xFF is passed as the targetId. Every command in this
            // folder uses that same default.
            byte targetId =  0xFF;
            EnableBatteryStateChangedNotifyInternal(isEnabled, targetId);
        }
        /// <summary>
        /// Api Command to enable/disable state change notification events.
        /// </summary>
        ///
        /// Returns EnableBatteryStateChangedNotifyResponse with a description and a success or error flag.
        ///
        /// <param name="isEnabled">
        /// true = enable notifications,
        /// false = disable notificaitonsdd
        /// </param>
        public void EnableBatteryStateChangedNotify(bool isEnabled, byte targetId)
        {
            EnableBatteryStateChangedNotifyInternal(isEnabled, targetId);
        }
        private void EnableBatteryStateChangedNotifyInternal(bool isEnabled, byte targetId)
        {
            List<byte> data = new List<byte>();
            // Convert.ToByte maps true to 1 and false to 0, so the payload is always exactly one
            // byte.
            data.Add(Convert.ToByte(isEnabled));
            _toy.SendApiCommand(0x13, 0x05, data.ToArray(), targetId);
        }
        
        /// <summary>
        /// Api Command to enable/disable state change notification events
        /// </summary>
        ///
        public async Task EnableBatteryStateChangedNotifyAsync(bool isEnabled)
        {
            byte targetId =  0xFF;
            await EnableBatteryStateChangedNotifyInternalAsync(isEnabled, targetId);
        }
        /// <summary>
        /// Api Command to enable/disable state change notification events
        /// </summary>
        ///
        public async Task EnableBatteryStateChangedNotifyAsync(bool isEnabled, byte targetId)
        {
            await EnableBatteryStateChangedNotifyInternalAsync(isEnabled, targetId);
        }
        private async Task EnableBatteryStateChangedNotifyInternalAsync(bool isEnabled, byte targetId)
        {
            List<byte> data = new List<byte>();
            data.Add(Convert.ToByte(isEnabled));
            // Awaiting finishes when the send finishes, not when the reply arrives. The reply
            // still comes back only through the event.
            await _toy.SendApiCommandAsync(0x13, 0x05, data.ToArray(), targetId);
        }
    }
}
