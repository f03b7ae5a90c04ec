using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed partial class GetTrophyModeEnabledCommand : IGetTrophyModeEnabledCommand, IGetTrophyModeEnabledTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// DeviceId and CommandId come from the other part of this partial class.
        /// </summary>
        private readonly Toy _toy;

        /// <summary>
        /// Construction registers this object for trophy mode state replies.
        /// </summary>
        internal GetTrophyModeEnabledCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// An empty reply is dropped without an event.
			if (data is null || data.Length == 0) return;

            List<byte> payload = new List<byte>(data);
            int x = 0;
            // Only a byte value of exactly 1 means enabled. A value of 2, for example, reads as
            // false.
            var isEnabled = (payload[x] == 1);
            x++;

			var responseStatus = new ResponseStatus(source);
			var args = new GetTrophyModeEnabledResponseEventArgs(responseStatus, isEnabled);
			// The event is raised only when the toy implements IOnGetTrophyModeEnabledResponse.
			var handler = _toy as IOnGetTrophyModeEnabledResponse;

			handler?.OnGetTrophyModeEnabledResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Get Trophy Mode Enabled
        /// </summary>
        public void GetTrophyModeEnabled()
        {
            // 255 is the default target when none is given.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            GetTrophyModeEnabledInternal(targetId);
        }

        /// <summary>
        /// Get Trophy Mode Enabled
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        public void GetTrophyModeEnabled(byte targetId)
        {
            GetTrophyModeEnabledInternal(targetId);
        }

        /// <summary>
        /// This is a query with no payload. The answer arrives through HandleApiReponse.
        /// </summary>
        private void GetTrophyModeEnabledInternal(byte targetId)
        {
            _toy.SendApiCommand(DeviceId, CommandId, null, targetId);
        }

        /// <summary>
        /// Get Trophy Mode Enabled.
        /// </summary>
        public async Task GetTrophyModeEnabledAsync()
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await GetTrophyModeEnabledInternalAsync(targetId);
        }

        /// <summary>
        /// Get Trophy Mode Enabled.
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task GetTrophyModeEnabledAsync(byte targetId)
        {
            await GetTrophyModeEnabledInternalAsync(targetId);
        }

        private async Task GetTrophyModeEnabledInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(DeviceId, CommandId, null, targetId);
        }
    }
}
