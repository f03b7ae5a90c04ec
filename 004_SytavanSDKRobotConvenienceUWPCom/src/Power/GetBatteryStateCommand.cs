using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Reads the battery state. The reply is one byte, cast to BatteryStates.
    /// </summary>
    sealed internal class GetBatteryStateCommand : IGetBatteryStateCommand, IGetBatteryStateTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// The command for retrieving battery state
        ///
        /// <param name="toy"></param>
        internal GetBatteryStateCommand(Toy toy)
        {
            _toy = toy;
            // Replies to 0x13, 0x04 are routed here.
            _toy.RegisterApiResponseHandler(0x13, 0x04, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // An empty reply is ignored without raising an event.
            if (data == null || data.Length == 0)
                return;

            List<byte> Data = new List<byte>(data);
            int offset = 0;
            // The cast does not check the byte, so a value with no BatteryStates member still
            // passes through as an unnamed enum value.
            BatteryStates recState = (BatteryStates)Data.GetRange(offset, 1)[0];
            offset += 1;
            var args = new GetBatteryStateResponseEventArgs(new ResponseStatus(source), recState);
            if (_toy is IOnGetBatteryStateResponse toy)
            {
                // The event fires only when the toy implements IOnGetBatteryStateResponse.
                toy.OnGetBatteryStateResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Failures are dropped without an event.
            ;
        }

        /// <summary>
        /// Gets the state of the battery. The battery state is based on the battery thresholds determined
        /// during the battery calibration process. If the battery is not calibrated,
        /// this command will return BatteryStates::InvalidOrNotCalibrated.
        /// </summary>
        ///
        /// Returns recState
        ///
        public void GetBatteryState()
        {
            // 0xFF is the default target.
            byte targetId =  0xFF;
            GetBatteryStateInternal(targetId);
        }
        /// <summary>
        /// Gets the state of the battery. The battery state is based on the battery thresholds determined
        /// during the battery calibration process. If the battery is not calibrated,
        /// this command will return BatteryStates::InvalidOrNotCalibrated.
        /// </summary>
        ///
        /// Returns recState
        ///
        public void GetBatteryState(byte targetId)
        {
            GetBatteryStateInternal(targetId);
        }
        private void GetBatteryStateInternal(byte targetId)
        {
            // The request carries no payload.
            _toy.SendApiCommand(0x13, 0x04, null, targetId);
        }
        
        /// <summary>
        /// Gets the state of the battery. The battery state is based on the battery thresholds determined
        /// during the battery calibration process. If the battery is not calibrated,
        /// this command will return BatteryStates::InvalidOrNotCalibrated.
        /// </summary>
        ///
        public async Task GetBatteryStateAsync()
        {
            byte targetId =  0xFF;
            await GetBatteryStateInternalAsync(targetId);
        }
        /// <summary>
        /// Gets the state of the battery. The battery state is based on the battery thresholds determined
        /// during the battery calibration process. If the battery is not calibrated,
        /// this command will return BatteryStates::InvalidOrNotCalibrated.
        /// </summary>
        ///
        public async Task GetBatteryStateAsync(byte targetId)
        {
            await GetBatteryStateInternalAsync(targetId);
        }
        private async Task GetBatteryStateInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x13, 0x04, null, targetId);
        }
    }
}
