using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface ISetHeadPositionCommand
    {
        /// <summary>
        /// Set the Head Position
        /// </summary>
        /// <param name = "headPosition">head positon</param>
        void SetHeadPosition(float headPosition);

        /// <summary>
        /// Set the Head Position.
        /// </summary>
        /// <param name = "headPosition">head positon</param>
        Task SetHeadPositionAsync(float headPosition);
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface ISetHeadPositionTargetCommand
    {
        /// <summary>
        /// Set the Head Position
        /// </summary>
        /// <param name = "headPosition">head positon</param>
        /// <param name = "targetId">Device to send the command to </param>
        void SetHeadPosition(float headPosition, byte targetId);

        /// <summary>
        /// Set the Head Position.
        /// </summary>
        /// <param name = "headPosition">head positon</param>
        /// <param name = "targetId">Device to send the command to </param>
        Task SetHeadPositionAsync(float headPosition, byte targetId);
    }

    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed class SetHeadPositionCommand : ISetHeadPositionCommand, ISetHeadPositionTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// This device and command pair routes set-head-position replies to this object.
        /// </summary>
        private const byte DeviceId = 23;
        private const byte CommandId = 15;

        private readonly Toy _toy;

        internal SetHeadPositionCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		/// <summary>
		/// The reply is treated as an acknowledgement. Its data is not read and the status reports
		/// success.
		/// </summary>
		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var responseStatus = new ResponseStatus(source);
			var args = new SetHeadPositionResponseEventArgs(responseStatus);
			// The event is raised only when the toy implements IOnSetHeadPositionResponse.
			var handler = _toy as IOnSetHeadPositionResponse;

			handler?.OnSetHeadPositionResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Set the Head Position
        /// </summary>
        /// <param name = "headPosition">head positon</param>
        public void SetHeadPosition(float headPosition)
        {
            // 255 is the default target when the caller does not pick one.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            SetHeadPositionInternal(headPosition, targetId);
        }

        /// <summary>
        /// Set the Head Position
        /// </summary>
        /// <param name = "headPosition">head positon</param>
        /// <param name = "targetId">Device to send the command to </param>
        public void SetHeadPosition(float headPosition, byte targetId)
        {
            SetHeadPositionInternal(headPosition, targetId);
        }

        /// <summary>
        /// The position is sent as a 4-byte IEEE single, most significant byte first. For example,
        /// 1.0f goes out as 3F 80 00 00 after the reverse on a little-endian host. No range check
        /// is done here, so NaN or infinity is sent as given.
        /// </summary>
        private void SetHeadPositionInternal(float headPosition, byte targetId)
        {
            var data = new List<byte>();

            var headPositionToBytes = BitConverter.GetBytes(headPosition);
            // This reverse must mirror the reverse in GetHeadPositionCommand, or values read back
            // will not match values set.
            Array.Reverse(headPositionToBytes);
            data.AddRange(headPositionToBytes);

            _toy.SendApiCommand(DeviceId, CommandId, data.ToArray(), targetId);
        }

        /// <summary>
        /// Set the Head Position.
        /// </summary>
        /// <param name = "headPosition">head positon</param>
        public async Task SetHeadPositionAsync(float headPosition)
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await SetHeadPositionInternalAsync(headPosition, targetId);
        }

        /// <summary>
        /// Set the Head Position.
        /// </summary>
        /// <param name = "headPosition">head positon</param>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task SetHeadPositionAsync(float headPosition, byte targetId)
        {
            await SetHeadPositionInternalAsync(headPosition, targetId);
        }

        private async Task SetHeadPositionInternalAsync(float headPosition, byte targetId)
        {
            var data = new List<byte>();

            // This must keep the same float encoding as the synchronous path.
            var headPositionToBytes = BitConverter.GetBytes(headPosition);
            Array.Reverse(headPositionToBytes);
            data.AddRange(headPositionToBytes);

            await _toy.SendApiCommandAsync(DeviceId, CommandId, data.ToArray(), targetId);
        }
    }

#nullable enable
    public sealed class SetHeadPositionResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetHeadPositionResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
#nullable disable
}
