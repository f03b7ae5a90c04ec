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
    public interface IPlayAnimationCommand
    {
        /// <summary>
        /// Play Animation
        /// </summary>
        /// <param name = "animationIndex">Index of the animation</param>
        void PlayAnimation(ushort animationIndex);

        /// <summary>
        /// Play Animation.
        /// </summary>
        /// <param name = "animationIndex">Index of the animation</param>
        Task PlayAnimationAsync(ushort animationIndex);
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IPlayAnimationTargetCommand
    {
        /// <summary>
        /// Play Animation
        /// </summary>
        /// <param name = "animationIndex">Index of the animation</param>
        /// <param name = "targetId">Device to send the command to </param>
        void PlayAnimation(ushort animationIndex, byte targetId);

        /// <summary>
        /// Play Animation.
        /// </summary>
        /// <param name = "animationIndex">Index of the animation</param>
        /// <param name = "targetId">Device to send the command to </param>
        Task PlayAnimationAsync(ushort animationIndex, byte targetId);
    }

    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed class PlayAnimationCommand : IPlayAnimationCommand, IPlayAnimationTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// Same device id as the other animatronic commands. The command id alone tells this reply
        /// apart.
        /// </summary>
        private const byte DeviceId = 23;
        private const byte CommandId = 5;

        private readonly Toy _toy;

        /// <summary>
        /// Constructing this object registers it for play animation replies on the toy.
        /// </summary>
        internal PlayAnimationCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		/// <summary>
		/// Replies are acknowledgements only and carry no data. Completion of the animation arrives
		/// separately through PlayAnimationCompleteNotifyCommand.
		/// </summary>
		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var responseStatus = new ResponseStatus(source);
			var args = new PlayAnimationResponseEventArgs(responseStatus);
			// The event is raised only when the toy implements IOnPlayAnimationResponse. Otherwise
			// the reply is dropped.
			var handler = _toy as IOnPlayAnimationResponse;

			handler?.OnPlayAnimationResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Play Animation
        /// </summary>
        /// <param name = "animationIndex">index of animations file</param>
        public void PlayAnimation(ushort animationIndex)
        {
            // 255 is the default target when none is given.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            PlayAnimationInternal(animationIndex, targetId);
        }

        /// <summary>
        /// Play Animation
        /// </summary>
        /// <param name = "animationIndex">index of animations file</param>
        /// <param name = "targetId">Device to send the command to </param>
        public void PlayAnimation(ushort animationIndex, byte targetId)
        {
            PlayAnimationInternal(animationIndex, targetId);
        }

        /// <summary>
        /// The index is sent as two bytes, most significant byte first. BitConverter follows
        /// machine order, so on a little-endian host the reverse produces big-endian order: index
        /// 258 becomes 0x01 0x02.
        /// </summary>
        private void PlayAnimationInternal(ushort animationIndex, byte targetId)
        {
            var data = new List<byte>();

            var animationIndexToBytes = BitConverter.GetBytes(animationIndex);
            // Removing this reverse would swap the byte order on little-endian hosts, and the
            // robot would receive a different index.
            Array.Reverse(animationIndexToBytes);
            data.AddRange(animationIndexToBytes);

            _toy.SendApiCommand(DeviceId, CommandId, data.ToArray(), targetId);
        }

        /// <summary>
        /// Play Animation.
        /// </summary>
        /// <param name = "animationIndex">index of animations file</param>
        public async Task PlayAnimationAsync(ushort animationIndex)
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await PlayAnimationInternalAsync(animationIndex, targetId);
        }

        /// <summary>
        /// Play Animation.
        /// </summary>
        /// <param name = "animationIndex">index of animations file</param>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task PlayAnimationAsync(ushort animationIndex, byte targetId)
        {
            await PlayAnimationInternalAsync(animationIndex, targetId);
        }

        private async Task PlayAnimationInternalAsync(ushort animationIndex, byte targetId)
        {
            var data = new List<byte>();

            // This must keep the same byte order as the synchronous path.
            var animationIndexToBytes = BitConverter.GetBytes(animationIndex);
            Array.Reverse(animationIndexToBytes);
            data.AddRange(animationIndexToBytes);

            await _toy.SendApiCommandAsync(DeviceId, CommandId, data.ToArray(), targetId);
        }
    }

#nullable enable
    public sealed class PlayAnimationResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public PlayAnimationResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
#nullable disable
}
