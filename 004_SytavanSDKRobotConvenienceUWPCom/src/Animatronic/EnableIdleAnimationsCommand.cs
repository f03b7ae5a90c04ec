using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed partial class EnableIdleAnimationsCommand : IEnableIdleAnimationsCommand, IEnableIdleAnimationsTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// DeviceId and CommandId come from the other part of this partial class.
        /// </summary>
        private readonly Toy _toy;

        /// <summary>
        /// Construction registers this object for idle animation replies.
        /// </summary>
        internal EnableIdleAnimationsCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		/// <summary>
		/// Only the status is passed on. Reply data is ignored.
		/// </summary>
		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var responseStatus = new ResponseStatus(source);
			var args = new EnableIdleAnimationsResponseEventArgs(responseStatus);
			// The event is raised only when the toy implements IOnEnableIdleAnimationsResponse.
			var handler = _toy as IOnEnableIdleAnimationsResponse;

			handler?.OnEnableIdleAnimationsResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Enable Idle Animations
        /// </summary>
        /// <param name = "isEnabled">enable or disable</param>
        public void EnableIdleAnimations(bool isEnabled)
        {
            // 255 is the default target when none is given.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            EnableIdleAnimationsInternal(isEnabled, targetId);
        }

        /// <summary>
        /// Enable Idle Animations
        /// </summary>
        /// <param name = "isEnabled">enable or disable</param>
        /// <param name = "targetId">Device to send the command to </param>
        public void EnableIdleAnimations(bool isEnabled, byte targetId)
        {
            EnableIdleAnimationsInternal(isEnabled, targetId);
        }

        /// <summary>
        /// The flag is sent as one byte, 1 or 0.
        /// </summary>
        private void EnableIdleAnimationsInternal(bool isEnabled, byte targetId)
        {
            var data = new List<byte>();
            data.Add(isEnabled ? (byte) 1 : (byte) 0);
            
            _toy.SendApiCommand(DeviceId, CommandId, data.ToArray(), targetId);
        }

        /// <summary>
        /// Enable Idle Animations.
        /// </summary>
        /// <param name = "isEnabled">enable or disable</param>
        public async Task EnableIdleAnimationsAsync(bool isEnabled)
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await EnableIdleAnimationsInternalAsync(isEnabled, targetId);
        }

        /// <summary>
        /// Enable Idle Animations.
        /// </summary>
        /// <param name = "isEnabled">enable or disable</param>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task EnableIdleAnimationsAsync(bool isEnabled, byte targetId)
        {
            await EnableIdleAnimationsInternalAsync(isEnabled, targetId);
        }

        /// <summary>
        /// Same single-byte flag as the synchronous path.
        /// </summary>
        private async Task EnableIdleAnimationsInternalAsync(bool isEnabled, byte targetId)
        {
            var data = new List<byte>();
            data.Add(isEnabled ? (byte) 1 : (byte) 0);
            
            await _toy.SendApiCommandAsync(DeviceId, CommandId, data.ToArray(), targetId);
        }
    }
}
