using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IPerformLegActionCommand
    {
        /// <summary>
        /// Perform Leg Action
        /// </summary>
        /// <param name = "actionId">Action to perform </param>
        void PerformLegAction(R2LegActions actionId);

        /// <summary>
        /// Perform Leg Action.
        /// </summary>
        /// <param name = "actionId">Action to perform </param>
        Task PerformLegActionAsync(R2LegActions actionId);
    }

    /// <summary>
    /// Interface for the actual command that you'll use in calling Robot.
    /// </summary>
    public interface IPerformLegActionTargetCommand
    {
        /// <summary>
        /// Perform Leg Action
        /// </summary>
        /// <param name = "actionId">Action to perform </param>
        /// <param name = "targetId">Device to send the command to </param>
        void PerformLegAction(R2LegActions actionId, byte targetId);

        /// <summary>
        /// Perform Leg Action.
        /// </summary>
        /// <param name = "actionId">Action to perform </param>
        /// <param name = "targetId">Device to send the command to </param>
        Task PerformLegActionAsync(R2LegActions actionId, byte targetId);
    }

    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed class PerformLegActionCommand : IPerformLegActionCommand, IPerformLegActionTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// Device and command ids together form the key under which this object registers with the
        /// toy for replies. Another handler that registers the same pair competes with this one.
        /// </summary>
        private const byte DeviceId = 23;
        private const byte CommandId = 13;

        private readonly Toy _toy;

        /// <summary>
        /// Registration happens on construction, so building this object is enough for leg action
        /// replies to be routed to it.
        /// </summary>
        internal PerformLegActionCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		/// <summary>
		/// The reply payload is ignored. Only the source byte travels on, and the status built from
		/// it reports success because the one-argument ResponseStatus constructor keeps the
		/// default.
		/// </summary>
		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var responseStatus = new ResponseStatus(source);
			var args = new PerformLegActionResponseEventArgs(responseStatus);
			// The event is raised only when the owning toy implements IOnPerformLegActionResponse.
			// For any other toy the reply is dropped silently.
			var handler = _toy as IOnPerformLegActionResponse;

			handler?.OnPerformLegActionResponse(args);
		}

		/// <summary>
		/// Failures for this command are not raised as events, so a caller learns of them only
		/// through the verbose log in APICommandSender.
		/// </summary>
		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

        /// <summary>
        /// Perform Leg Action
        /// </summary>
        /// <param name = "actionId">Action ID</param>
        public void PerformLegAction(R2LegActions actionId)
        {
            // 255 is the default target used whenever the caller does not pick a device. The
            // overloads that take a target send the caller's byte unchanged.
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            PerformLegActionInternal(actionId, targetId);
        }

        /// <summary>
        /// Perform Leg Action
        /// </summary>
        /// <param name = "actionId">Action ID</param>
        /// <param name = "targetId">Device to send the command to </param>
        public void PerformLegAction(R2LegActions actionId, byte targetId)
        {
            PerformLegActionInternal(actionId, targetId);
        }

        /// <summary>
        /// The payload is a single byte holding the enum value. An R2LegActions value above 255
        /// would be truncated by the cast.
        /// </summary>
        private void PerformLegActionInternal(R2LegActions actionId, byte targetId)
        {
            var data = new List<byte>();
            data.Add((byte)actionId);

            _toy.SendApiCommand(DeviceId, CommandId, data.ToArray(), targetId);
        }

        /// <summary>
        /// Perform Leg Action.
        /// </summary>
        /// <param name = "actionId">Action ID</param>
        public async Task PerformLegActionAsync(R2LegActions actionId)
        {
            var targetId = (byte)255; //Hardcoded this as 255 since Robot does not allow up to pass the target to all APIs
            await PerformLegActionInternalAsync(actionId, targetId);
        }

        /// <summary>
        /// Perform Leg Action.
        /// </summary>
        /// <param name = "actionId">Action ID</param>
        /// <param name = "targetId">Device to send the command to </param>
        public async Task PerformLegActionAsync(R2LegActions actionId, byte targetId)
        {
            await PerformLegActionInternalAsync(actionId, targetId);
        }

        /// <summary>
        /// This builds the same one-byte payload as the synchronous path, so the two paths stay
        /// identical on the wire.
        /// </summary>
        private async Task PerformLegActionInternalAsync(R2LegActions actionId, byte targetId)
        {
            var data = new List<byte>();
            data.Add((byte)actionId);

            await _toy.SendApiCommandAsync(DeviceId, CommandId, data.ToArray(), targetId);
        }
    }

#nullable enable
    /// <summary>
    /// This carries only the status. Leg action replies report no data of their own.
    /// </summary>
    public sealed class PerformLegActionResponseEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public PerformLegActionResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
#nullable disable
}
