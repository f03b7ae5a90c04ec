using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed partial class EnableHeadResetToZeroNotifyCommand : IEnableHeadResetToZeroNotifyCommand, IEnableHeadResetToZeroNotifyTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// DeviceId and CommandId are declared in the other part of this partial class.
        /// </summary>
        private readonly Toy _toy;

        /// <summary>
        /// Construction registers this object for replies under those ids.
        /// </summary>
        internal EnableHeadResetToZeroNotifyCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		/// <summary>
		/// This is the reply to the enable request. The later reset notifications go to
		/// HeadResetToZeroNotifyCommand.
		/// </summary>
		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var responseStatus = new ResponseStatus(source);
			var args = new EnableHeadResetToZeroNotifyResponseEventArgs(responseStatus);
			// The event is raised only when the toy implements
			// IOnEnableHeadResetToZeroNotifyResponse.
			var handler = _toy as IOnEnableHeadResetToZeroNotifyResponse;

			handler?.OnEnableHeadResetToZeroNotifyResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Enable Head Reset To Zero Notify
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        public void EnableHeadResetToZeroNotify(bool isEnabled)
        {
            // 255 is the default target when none is given.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            EnableHeadResetToZeroNotifyInternal(isEnabled, targetId);
        }

        /// <summary>
        /// Enable Head Reset To Zero Notify
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        /// <param name = "targetId">Device to send the command to </param>
        public void EnableHeadResetToZeroNotify(bool isEnabled, byte targetId)
        {
            EnableHeadResetToZeroNotifyInternal(isEnabled, targetId);
        }

        /// <summary>
        /// The flag is sent as one byte, 1 for enabled and 0 for disabled.
        /// </summary>
        private void EnableHeadResetToZeroNotifyInternal(bool isEnabled, byte targetId)
        {
            var data = new List<byte>();
            data.Add(isEnabled ? (byte) 1 : (byte) 0);
            
            _toy.SendApiCommand(DeviceId, CommandId, data.ToArray(), targetId);
        }

        /// <summary>
        /// Enable Head Reset To Zero Notify.
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        public async Task EnableHeadResetToZeroNotifyAsync(bool isEnabled)
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await EnableHeadResetToZeroNotifyInternalAsync(isEnabled, targetId);
        }

        /// <summary>
        /// Enable Head Reset To Zero Notify.
        /// </summary>
        /// <param name = "isEnabled">Notify state</param>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task EnableHeadResetToZeroNotifyAsync(bool isEnabled, byte targetId)
        {
            await EnableHeadResetToZeroNotifyInternalAsync(isEnabled, targetId);
        }

        /// <summary>
        /// Same single-byte flag as the synchronous path.
        /// </summary>
        private async Task EnableHeadResetToZeroNotifyInternalAsync(bool isEnabled, byte targetId)
        {
            var data = new List<byte>();
            data.Add(isEnabled ? (byte) 1 : (byte) 0);
            
            await _toy.SendApiCommandAsync(DeviceId, CommandId, data.ToArray(), targetId);
        }
    }
}
