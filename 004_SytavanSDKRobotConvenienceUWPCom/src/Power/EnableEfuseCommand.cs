using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Sends the eFuse re-enable request with command id 0x2A. The command is one-way apart from
    /// the status event raised on a reply.
    /// </summary>
    sealed internal class EnableEfuseCommand : IEnableEfuseCommand, IEnableEfuseTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// <summary>
        /// Requests an eFuse to be re-enabled so that the eFuse can be disconnected
        /// from its payload to either set it into a lower power state or make it
        /// susceptible to hard resets. This command will return an error if the
        /// actual state of the battery is Severe or Critical.
        /// </summary>
        ///
        /// <param name="toy"></param>
        internal EnableEfuseCommand(Toy toy)
        {
            _toy = toy;
            // The handler is registered under the same 0x13, 0x2A pair that EnableEfuseInternal
            // sends with.
            _toy.RegisterApiResponseHandler(0x13, 0x2A, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply payload is not parsed. Only a status taken from the source byte is
            // reported.
            var args = new EnableEfuseResponseEventArgs(new ResponseStatus(source));
            if (_toy is IOnEnableEfuseResponse toy)
            {
                // The event fires only for toys that implement IOnEnableEfuseResponse.
                toy.OnEnableEfuseResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // An error reply, such as one for a battery in the Severe or Critical state, is
            // discarded here and does not reach the caller.
            ;
        }

        /// <summary>
        /// Requests an eFuse to be re-enabled so that the eFuse can be disconnected from its payload to either set it into a lower power state or make it susceptible to hard resets. This command will return an error if the actual state of the battery is Severe or Critical.
        /// </summary>
        ///
        /// Returns EnableEfuseResponse with a description and a success or error flag.
        ///
        /// <param name="efuseId">
        /// The selected eFuse
        /// </param>
        public void EnableEfuse(EfuseIds efuseId)
        {
            // When no target is given, 0xFF is used.
            byte targetId =  0xFF;
            EnableEfuseInternal(efuseId, targetId);
        }
        /// <summary>
        /// Requests an eFuse to be re-enabled so that the eFuse can be disconnected from its payload to either set it into a lower power state or make it susceptible to hard resets. This command will return an error if the actual state of the battery is Severe or Critical.
        /// </summary>
        ///
        /// Returns EnableEfuseResponse with a description and a success or error flag.
        ///
        /// <param name="efuseId">
        /// The selected eFuse
        /// </param>
        public void EnableEfuse(EfuseIds efuseId, byte targetId)
        {
            EnableEfuseInternal(efuseId, targetId);
        }
        private void EnableEfuseInternal(EfuseIds efuseId, byte targetId)
        {
            List<byte> data = new List<byte>();
            // The enum is cast straight to a byte, so its numeric values must stay within 0 to 255
            // and match the ids the device expects. A value outside the byte range would be cut
            // down to its low byte without warning.
            data.Add((byte)efuseId);
            _toy.SendApiCommand(0x13, 0x2A, data.ToArray(), targetId);
        }
        
        /// <summary>
        /// Requests an eFuse to be re-enabled so that the eFuse can be disconnected from its payload to either set it into a lower power state or make it susceptible to hard resets. This command will return an error if the actual state of the battery is Severe or Critical.
        /// </summary>
        ///
        public async Task EnableEfuseAsync(EfuseIds efuseId)
        {
            byte targetId =  0xFF;
            await EnableEfuseInternalAsync(efuseId, targetId);
        }
        /// <summary>
        /// Requests an eFuse to be re-enabled so that the eFuse can be disconnected from its payload to either set it into a lower power state or make it susceptible to hard resets. This command will return an error if the actual state of the battery is Severe or Critical.
        /// </summary>
        ///
        public async Task EnableEfuseAsync(EfuseIds efuseId, byte targetId)
        {
            await EnableEfuseInternalAsync(efuseId, targetId);
        }
        private async Task EnableEfuseInternalAsync(EfuseIds efuseId, byte targetId)
        {
            List<byte> data = new List<byte>();
            data.Add((byte)efuseId);
            await _toy.SendApiCommandAsync(0x13, 0x2A, data.ToArray(), targetId);
        }
    }
}
