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
    public interface ISetLegPositionCommand
    {
        /// <summary>
        /// Set the Leg Position
        /// </summary>
        /// <param name = "legPosition">leg angle</param>
        void SetLegPosition(float legPosition);

        /// <summary>
        /// Set the Leg Position.
        /// </summary>
        /// <param name = "legPosition">leg angle</param>
        Task SetLegPositionAsync(float legPosition);
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface ISetLegPositionTargetCommand
    {
        /// <summary>
        /// Set the Leg Position
        /// </summary>
        /// <param name = "legPosition">leg angle</param>
        /// <param name = "targetId">Device to send the command to </param>
        void SetLegPosition(float legPosition, byte targetId);

        /// <summary>
        /// Set the Leg Position.
        /// </summary>
        /// <param name = "legPosition">leg angle</param>
        /// <param name = "targetId">Device to send the command to </param>
        Task SetLegPositionAsync(float legPosition, byte targetId);
    }

    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed class SetLegPositionCommand : ISetLegPositionCommand, ISetLegPositionTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// This device and command pair routes set-leg-position replies here.
        /// </summary>
        private const byte DeviceId = 23;
        private const byte CommandId = 21;

        private readonly Toy _toy;

        internal SetLegPositionCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		/// <summary>
		/// Only the status is passed on. The reply payload is ignored.
		/// </summary>
		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var responseStatus = new ResponseStatus(source);
			var args = new SetLegPositionResponseEventArgs(responseStatus);
			// The event is raised only when the toy implements IOnSetLegPositionResponse.
			var handler = _toy as IOnSetLegPositionResponse;

			handler?.OnSetLegPositionResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Set the Leg Position
        /// </summary>
        /// <param name = "legPosition">leg angle</param>
        public void SetLegPosition(float legPosition)
        {
            // 255 is the default target when the caller does not pick one.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            SetLegPositionInternal(legPosition, targetId);
        }

        /// <summary>
        /// Set the Leg Position
        /// </summary>
        /// <param name = "legPosition">leg angle</param>
        /// <param name = "targetId">Device to send the command to </param>
        public void SetLegPosition(float legPosition, byte targetId)
        {
            SetLegPositionInternal(legPosition, targetId);
        }

        /// <summary>
        /// The position is sent as a 4-byte big-endian float, for example -1.0f as BF 80 00 00. No
        /// range checking is done.
        /// </summary>
        private void SetLegPositionInternal(float legPosition, byte targetId)
        {
            var data = new List<byte>();

            var legPositionToBytes = BitConverter.GetBytes(legPosition);
            // This reverse must match the decode in GetLegPositionCommand so that values
            // round-trip.
            Array.Reverse(legPositionToBytes);
            data.AddRange(legPositionToBytes);

            _toy.SendApiCommand(DeviceId, CommandId, data.ToArray(), targetId);
        }

        /// <summary>
        /// Set the Leg Position.
        /// </summary>
        /// <param name = "legPosition">leg angle</param>
        public async Task SetLegPositionAsync(float legPosition)
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await SetLegPositionInternalAsync(legPosition, targetId);
        }

        /// <summary>
        /// Set the Leg Position.
        /// </summary>
        /// <param name = "legPosition">leg angle</param>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task SetLegPositionAsync(float legPosition, byte targetId)
        {
            await SetLegPositionInternalAsync(legPosition, targetId);
        }

        private async Task SetLegPositionInternalAsync(float legPosition, byte targetId)
        {
            var data = new List<byte>();

            // This must keep the same encoding as the synchronous path.
            var legPositionToBytes = BitConverter.GetBytes(legPosition);
            Array.Reverse(legPositionToBytes);
            data.AddRange(legPositionToBytes);

            await _toy.SendApiCommandAsync(DeviceId, CommandId, data.ToArray(), targetId);
        }
    }

#nullable enable
    public sealed class SetLegPositionResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetLegPositionResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
#nullable disable
}
