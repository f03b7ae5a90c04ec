using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed partial class EnableTrophyModeCommand : IEnableTrophyModeCommand, IEnableTrophyModeTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// DeviceId and CommandId come from the other part of this partial class.
        /// </summary>
        private readonly Toy _toy;

        /// <summary>
        /// Construction registers this object for trophy mode replies.
        /// </summary>
        internal EnableTrophyModeCommand(Toy toy)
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
			var args = new EnableTrophyModeResponseEventArgs(responseStatus);
			// The event is raised only when the toy implements IOnEnableTrophyModeResponse.
			var handler = _toy as IOnEnableTrophyModeResponse;

			handler?.OnEnableTrophyModeResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Enable Trophy Mode
        /// </summary>
        /// <param name = "isEnabled">Value to enable/disable Trophy Mode</param>
        public void EnableTrophyMode(bool isEnabled)
        {
            // 255 is the default target when none is given.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            EnableTrophyModeInternal(isEnabled, targetId);
        }

        /// <summary>
        /// Enable Trophy Mode
        /// </summary>
        /// <param name = "isEnabled">Value to enable/disable Trophy Mode</param>
        /// <param name = "targetId">Device to send the command to </param>
        public void EnableTrophyMode(bool isEnabled, byte targetId)
        {
            EnableTrophyModeInternal(isEnabled, targetId);
        }

        /// <summary>
        /// The flag is sent as one byte, 1 or 0.
        /// </summary>
        private void EnableTrophyModeInternal(bool isEnabled, byte targetId)
        {
            var data = new List<byte>();
            data.Add(isEnabled ? (byte) 1 : (byte) 0);
            
            _toy.SendApiCommand(DeviceId, CommandId, data.ToArray(), targetId);
        }

        /// <summary>
        /// Enable Trophy Mode.
        /// </summary>
        /// <param name = "isEnabled">Value to enable/disable Trophy Mode</param>
        public async Task EnableTrophyModeAsync(bool isEnabled)
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await EnableTrophyModeInternalAsync(isEnabled, targetId);
        }

        /// <summary>
        /// Enable Trophy Mode.
        /// </summary>
        /// <param name = "isEnabled">Value to enable/disable Trophy Mode</param>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task EnableTrophyModeAsync(bool isEnabled, byte targetId)
        {
            await EnableTrophyModeInternalAsync(isEnabled, targetId);
        }

        /// <summary>
        /// Same single-byte flag as the synchronous path.
        /// </summary>
        private async Task EnableTrophyModeInternalAsync(bool isEnabled, byte targetId)
        {
            var data = new List<byte>();
            data.Add(isEnabled ? (byte) 1 : (byte) 0);
            
            await _toy.SendApiCommandAsync(DeviceId, CommandId, data.ToArray(), targetId);
        }
    }
}
