using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed partial class GetLegActionCommand : IGetLegActionCommand, IGetLegActionTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// DeviceId and CommandId come from the other part of this partial class.
        /// </summary>
        private readonly Toy _toy;

        /// <summary>
        /// Construction registers this object for leg action replies.
        /// </summary>
        internal GetLegActionCommand(Toy toy)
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
            // Byte 0 is cast straight to the enum with no range check. Bytes after it are ignored.
            var actionId = (R2DoLegActions) payload[x];
            x++;

			var responseStatus = new ResponseStatus(source);
			var args = new GetLegActionResponseEventArgs(responseStatus, actionId);
			// The event is raised only when the toy implements IOnGetLegActionResponse.
			var handler = _toy as IOnGetLegActionResponse;

			handler?.OnGetLegActionResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Get Leg Action
        /// </summary>
        public void GetLegAction()
        {
            // 255 is the default target when none is given.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            GetLegActionInternal(targetId);
        }

        /// <summary>
        /// Get Leg Action
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        public void GetLegAction(byte targetId)
        {
            GetLegActionInternal(targetId);
        }

        /// <summary>
        /// This is a query with no payload. The answer arrives through HandleApiReponse.
        /// </summary>
        private void GetLegActionInternal(byte targetId)
        {
            _toy.SendApiCommand(DeviceId, CommandId, null, targetId);
        }

        /// <summary>
        /// Get Leg Action.
        /// </summary>
        public async Task GetLegActionAsync()
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await GetLegActionInternalAsync(targetId);
        }

        /// <summary>
        /// Get Leg Action.
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task GetLegActionAsync(byte targetId)
        {
            await GetLegActionInternalAsync(targetId);
        }

        private async Task GetLegActionInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(DeviceId, CommandId, null, targetId);
        }
    }
}
