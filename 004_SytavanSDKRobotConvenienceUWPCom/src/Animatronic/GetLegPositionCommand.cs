using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed partial class GetLegPositionCommand : IGetLegPositionCommand, IGetLegPositionTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// DeviceId and CommandId come from the other part of this partial class.
        /// </summary>
        private readonly Toy _toy;

        /// <summary>
        /// Construction registers this object for leg position replies.
        /// </summary>
        internal GetLegPositionCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// An empty reply is dropped. A reply shorter than four bytes throws in GetRange.
			if (data is null || data.Length == 0) return;

            List<byte> payload = new List<byte>(data);
            int x = 0;
            // The first four bytes are a big-endian float, reversed for BitConverter. Bytes BF 80
            // 00 00 give -1.0. This must mirror SetLegPositionCommand.
            var legPositionAsList = payload.GetRange(x, 4);
            legPositionAsList.Reverse();
            var legPosition = BitConverter.ToSingle(legPositionAsList.ToArray(), 0);
            x += 4;

			var responseStatus = new ResponseStatus(source);
			var args = new GetLegPositionResponseEventArgs(responseStatus, legPosition);
			// The event is raised only when the toy implements IOnGetLegPositionResponse.
			var handler = _toy as IOnGetLegPositionResponse;

			handler?.OnGetLegPositionResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Get Leg Position
        /// </summary>
        public void GetLegPosition()
        {
            // 255 is the default target when none is given.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            GetLegPositionInternal(targetId);
        }

        /// <summary>
        /// Get Leg Position
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        public void GetLegPosition(byte targetId)
        {
            GetLegPositionInternal(targetId);
        }

        /// <summary>
        /// This is a query with no payload. The answer arrives through HandleApiReponse.
        /// </summary>
        private void GetLegPositionInternal(byte targetId)
        {
            _toy.SendApiCommand(DeviceId, CommandId, null, targetId);
        }

        /// <summary>
        /// Get Leg Position.
        /// </summary>
        public async Task GetLegPositionAsync()
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await GetLegPositionInternalAsync(targetId);
        }

        /// <summary>
        /// Get Leg Position.
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task GetLegPositionAsync(byte targetId)
        {
            await GetLegPositionInternalAsync(targetId);
        }

        private async Task GetLegPositionInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(DeviceId, CommandId, null, targetId);
        }
    }
}
