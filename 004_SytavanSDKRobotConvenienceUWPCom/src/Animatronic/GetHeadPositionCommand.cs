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
    internal sealed partial class GetHeadPositionCommand : IGetHeadPositionCommand, IGetHeadPositionTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// DeviceId and CommandId come from the other part of this partial class.
        /// </summary>
        private readonly Toy _toy;

        /// <summary>
        /// Construction registers this object for head position replies.
        /// </summary>
        internal GetHeadPositionCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		/// <summary>
		/// An empty reply is dropped without an event. A reply of 1 to 3 bytes passes this check,
		/// but GetRange throws on it.
		/// </summary>
		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			if (data is null || data.Length == 0) return;

            List<byte> payload = new List<byte>(data);
            int x = 0;
            // The first four bytes are a big-endian float, reversed to match BitConverter on a
            // little-endian host. Bytes 3F 80 00 00 give 1.0. This must stay the mirror of
            // SetHeadPositionCommand.
            var headPositionAsList = payload.GetRange(x, 4);
            headPositionAsList.Reverse();
            var headPosition = BitConverter.ToSingle(headPositionAsList.ToArray(), 0);
            // The offset is not read again afterwards, so bytes after the first four are ignored.
            x += 4;

			var responseStatus = new ResponseStatus(source);
			var args = new GetHeadPositionResponseEventArgs(responseStatus, headPosition);
			// The event is raised only when the toy implements IOnGetHeadPositionResponse.
			var handler = _toy as IOnGetHeadPositionResponse;

			handler?.OnGetHeadPositionResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Get Head Position
        /// </summary>
        public void GetHeadPosition()
        {
            // 255 is the default target when none is given.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            GetHeadPositionInternal(targetId);
        }

        /// <summary>
        /// Get Head Position
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        public void GetHeadPosition(byte targetId)
        {
            GetHeadPositionInternal(targetId);
        }

        /// <summary>
        /// The request has no payload, so null is sent. The answer arrives through
        /// HandleApiReponse.
        /// </summary>
        private void GetHeadPositionInternal(byte targetId)
        {
            _toy.SendApiCommand(DeviceId, CommandId, null, targetId);
        }

        /// <summary>
        /// Get Head Position.
        /// </summary>
        public async Task GetHeadPositionAsync()
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await GetHeadPositionInternalAsync(targetId);
        }

        /// <summary>
        /// Get Head Position.
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task GetHeadPositionAsync(byte targetId)
        {
            await GetHeadPositionInternalAsync(targetId);
        }

        private async Task GetHeadPositionInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(DeviceId, CommandId, null, targetId);
        }
    }
}
