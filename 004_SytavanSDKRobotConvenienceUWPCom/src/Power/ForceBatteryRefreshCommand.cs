using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// This command requests a battery voltge measurement to be made immediately.
    /// That measurement will also update any prior system cached battery voltage
    /// measurement that has been made. It will not make a wake-up call response.
    /// </summary>
    sealed internal class ForceBatteryRefreshCommand : IForceBatteryRefreshCommand, IForceBatteryRefreshTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// <summary>
        /// This requests a battery voltge measurement to be made immediately.
        /// That measurement will also update any prior system cached battery
        /// voltage measurement that has been made. It will update the
        /// previous measurement once a new measurement is made.
        ///
        /// It will not make a wake-up call response.
        /// </summary>
        ///
        /// <param name="toy"></param>
        internal ForceBatteryRefreshCommand(Toy toy)
        {
            // The handler is registered under 0x13, 0x0C, the same pair that both refresh senders
            // use.
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x0C, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply only confirms the request. The refreshed voltage has to be read with a
            // separate command.
            var args = new ForceBatteryRefreshResponseEventArgs(new ResponseStatus(source));
            if (_toy is IOnForceBatteryRefreshResponse toy)
            {
                // The event is raised only when the toy implements IOnForceBatteryRefreshResponse.
                toy.OnForceBatteryRefreshResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Failure replies are discarded without raising any event.
            ;
        }

        /// <summary>
        /// This requests a battery voltge measurement to be made immediately.
        /// That measurement will also update any prior system cached battery
        /// voltage measurement that has been made. It will update the
        /// previous measurement once a new measurement is made.
        ///
        /// It will not make a wake-up call response.
        /// </summary>
        ///
        /// Returns success or failure.
        ///
        public void ForceBatteryRefresh()
        {
            // 0xFF is the default target.
            byte targetId =  0xFF;
            ForceBatteryRefreshInternal(targetId);
        }
        /// <summary>
        /// This requests a battery voltge measurement to be made immediately.
        /// That measurement will also update any prior system cached battery
        /// voltage measurement that has been made. It will update the
        /// previous measurement once a new measurement is made.
        ///
        /// It will not make a wake-up call response.
        /// </summary>
        ///
        /// Returns success or failure.
        ///
        public void ForceBatteryRefresh(byte targetId)
        {
            ForceBatteryRefreshInternal(targetId);
        }
        private void ForceBatteryRefreshInternal(byte targetId)
        {
            // This command takes no parameters, so null is sent as the payload.
            _toy.SendApiCommand(0x13, 0x0C, null, targetId);
        }
        
        /// <summary>
        /// This requests a battery voltge measurement to be made immediately.
        /// That measurement will also update any prior system cached battery
        /// voltage measurement that has been made. It will update the
        /// previous measurement once a new measurement is made.
        ///
        /// It will not make a wake-up call response.
        /// </summary>
        ///
        public async Task ForceBatteryRefreshAsync()
        {
            byte targetId =  0xFF;
            await ForceBatteryRefreshInternalAsync(targetId);
        }
        /// <summary>
        /// This requests a battery voltge measurement to be made immediately.
        /// That measurement will also update any prior system cached battery
        /// voltage measurement that has been made. It will update the
        /// previous measurement once a new measurement is made.
        ///
        /// It will not make a wake-up call response.
        /// </summary>
        ///
        public async Task ForceBatteryRefreshAsync(byte targetId)
        {
            await ForceBatteryRefreshInternalAsync(targetId);
        }
        private async Task ForceBatteryRefreshInternalAsync(byte targetId)
        {
            // The async path also sends a null payload. The task completes when the send
            // completes.
            await _toy.SendApiCommandAsync(0x13, 0x0C, null, targetId);
        }
    }
}
