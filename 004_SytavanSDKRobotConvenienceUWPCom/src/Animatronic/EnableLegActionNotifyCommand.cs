using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed partial class EnableLegActionNotifyCommand : IEnableLegActionNotifyCommand, IEnableLegActionNotifyTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// DeviceId and CommandId come from the other part of this partial class.
        /// </summary>
        private readonly Toy _toy;

        /// <summary>
        /// Construction registers this object for leg action notify replies.
        /// </summary>
        internal EnableLegActionNotifyCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		/// <summary>
		/// This is the reply to the enable request. Completion notifications go to
		/// LegActionCompleteNotifyCommand.
		/// </summary>
		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var responseStatus = new ResponseStatus(source);
			var args = new EnableLegActionNotifyResponseEventArgs(responseStatus);
			// The event is raised only when the toy implements IOnEnableLegActionNotifyResponse.
			var handler = _toy as IOnEnableLegActionNotifyResponse;

			handler?.OnEnableLegActionNotifyResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Enable Leg Action Notify
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        public void EnableLegActionNotify(bool isEnabled)
        {
            // 255 is the default target when none is given.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            EnableLegActionNotifyInternal(isEnabled, targetId);
        }

        /// <summary>
        /// Enable Leg Action Notify
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        /// <param name = "targetId">Device to send the command to </param>
        public void EnableLegActionNotify(bool isEnabled, byte targetId)
        {
            EnableLegActionNotifyInternal(isEnabled, targetId);
        }

        /// <summary>
        /// The flag is sent as one byte, 1 or 0.
        /// </summary>
        private void EnableLegActionNotifyInternal(bool isEnabled, byte targetId)
        {
            var data = new List<byte>();
            data.Add(isEnabled ? (byte) 1 : (byte) 0);
            
            _toy.SendApiCommand(DeviceId, CommandId, data.ToArray(), targetId);
        }

        /// <summary>
        /// Enable Leg Action Notify.
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        public async Task EnableLegActionNotifyAsync(bool isEnabled)
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await EnableLegActionNotifyInternalAsync(isEnabled, targetId);
        }

        /// <summary>
        /// Enable Leg Action Notify.
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task EnableLegActionNotifyAsync(bool isEnabled, byte targetId)
        {
            await EnableLegActionNotifyInternalAsync(isEnabled, targetId);
        }

        /// <summary>
        /// Same single-byte flag as the synchronous path.
        /// </summary>
        private async Task EnableLegActionNotifyInternalAsync(bool isEnabled, byte targetId)
        {
            var data = new List<byte>();
            data.Add(isEnabled ? (byte) 1 : (byte) 0);
            
            await _toy.SendApiCommandAsync(DeviceId, CommandId, data.ToArray(), targetId);
        }
    }
}
