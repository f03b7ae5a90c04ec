using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IStopAnimationCommand
    {
        /// <summary>
        /// Stop Animation
        /// </summary>
        void StopAnimation();

        /// <summary>
        /// Stop Animation.
        /// </summary>
        Task StopAnimationAsync();
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IStopAnimationTargetCommand
    {
        /// <summary>
        /// Stop Animation
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        void StopAnimation(byte targetId);

        /// <summary>
        /// Stop Animation.
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        Task StopAnimationAsync(byte targetId);
    }

    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed class StopAnimationCommand : IStopAnimationCommand, IStopAnimationTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// This device and command pair routes stop-animation replies here.
        /// </summary>
        private const byte DeviceId = 23;
        private const byte CommandId = 43;

        private readonly Toy _toy;

        internal StopAnimationCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		/// <summary>
		/// The reply carries only status. The event is raised only when the toy implements
		/// IOnStopAnimationResponse.
		/// </summary>
		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var responseStatus = new ResponseStatus(source);
			var args = new StopAnimationResponseEventArgs(responseStatus);
			var handler = _toy as IOnStopAnimationResponse;

			handler?.OnStopAnimationResponse(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Stop Animation
        /// </summary>
        public void StopAnimation()
        {
            // 255 is the default target when none is given.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            StopAnimationInternal(targetId);
        }

        /// <summary>
        /// Stop Animation
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        public void StopAnimation(byte targetId)
        {
            StopAnimationInternal(targetId);
        }

        /// <summary>
        /// Stop takes no parameters, so the payload passed is null rather than an empty array. How
        /// null is sent depends on Toy.SendApiCommand.
        /// </summary>
        private void StopAnimationInternal(byte targetId)
        {
            _toy.SendApiCommand(DeviceId, CommandId, null, targetId);
        }

        /// <summary>
        /// Stop Animation.
        /// </summary>
        public async Task StopAnimationAsync()
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await StopAnimationInternalAsync(targetId);
        }

        /// <summary>
        /// Stop Animation.
        /// </summary>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task StopAnimationAsync(byte targetId)
        {
            await StopAnimationInternalAsync(targetId);
        }

        private async Task StopAnimationInternalAsync(byte targetId)
        {
            // The null payload here matches the synchronous path.
            await _toy.SendApiCommandAsync(DeviceId, CommandId, null, targetId);
        }
    }

#nullable enable
    public sealed class StopAnimationResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public StopAnimationResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
#nullable disable
}
