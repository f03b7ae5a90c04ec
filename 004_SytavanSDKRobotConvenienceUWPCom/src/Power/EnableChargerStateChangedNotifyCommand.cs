using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Charger notification toggle using command id 0x20. The reply handler and both send paths
    /// share the pair 0x13, 0x20.
    /// </summary>
    sealed internal class EnableChargerStateChangedNotifyCommand : IEnableChargerStateChangedNotifyCommand, IEnableChargerStateChangedNotifyTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// <summary>
        /// Enable (true) or Disable (false) automatic notification of changes to the charger's state.
        /// </summary>
        ///
        /// <param name="toy"></param>
        internal EnableChargerStateChangedNotifyCommand(Toy toy)
        {
            _toy = toy;
            // Replies are routed to this handler by the same id pair that the sends use.
            _toy.RegisterApiResponseHandler(0x13, 0x20, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Any payload in the reply is ignored, and only the source-based status reaches the
            // event.
            var args = new EnableChargerStateChangedNotifyResponseEventArgs(new ResponseStatus(source));
            if (_toy is IOnEnableChargerStateChangedNotifyResponse toy)
            {
                // This call is reached only when the toy implements
                // IOnEnableChargerStateChangedNotifyResponse.
                toy.OnEnableChargerStateChangedNotifyResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Failures produce no event and no exception.
            ;
        }

        /// <summary>
        /// Enable (true) or Disable (false) automatic notification of changes
        /// to the charger's state.
        /// </summary>
        ///
        /// Returns EnableChargerStateChangedNotifyResponse with status and isEnabled flag.
        ///
        public void EnableChargerStateChangedNotify(bool isEnabled)
        {
            // 0xFF is the default target when none is specified.
            byte targetId =  0xFF;
            EnableChargerStateChangedNotifyInternal(isEnabled, targetId);
        }
        /// <summary>
        /// Enable (true) or Disable (false) automatic notification of changes
        /// to the charger's state.
        /// </summary>
        ///
        /// Returns EnableChargerStateChangedNotifyResponse with status and isEnabled flag.
        ///
        public void EnableChargerStateChangedNotify(bool isEnabled, byte targetId)
        {
            EnableChargerStateChangedNotifyInternal(isEnabled, targetId);
        }
        private void EnableChargerStateChangedNotifyInternal(bool isEnabled, byte targetId)
        {
            List<byte> data = new List<byte>();
            // A one-byte payload holds the flag: true becomes 1 and false becomes 0.
            data.Add(Convert.ToByte(isEnabled));
            _toy.SendApiCommand(0x13, 0x20, data.ToArray(), targetId);
        }
        
        /// <summary>
        /// Enable (true) or Disable (false) automatic notification of changes
        /// to the charger's state.
        /// </summary>
        ///
        public async Task EnableChargerStateChangedNotifyAsync(bool isEnabled)
        {
            byte targetId =  0xFF;
            await EnableChargerStateChangedNotifyInternalAsync(isEnabled, targetId);
        }
        /// <summary>
        /// Enable (true) or Disable (false) automatic notification of changes
        /// to the charger's state.
        /// </summary>
        ///
        public async Task EnableChargerStateChangedNotifyAsync(bool isEnabled, byte targetId)
        {
            await EnableChargerStateChangedNotifyInternalAsync(isEnabled, targetId);
        }
        private async Task EnableChargerStateChangedNotifyInternalAsync(bool isEnabled, byte targetId)
        {
            List<byte> data = new List<byte>();
            data.Add(Convert.ToByte(isEnabled));
            await _toy.SendApiCommandAsync(0x13, 0x20, data.ToArray(), targetId);
        }
    }
}
