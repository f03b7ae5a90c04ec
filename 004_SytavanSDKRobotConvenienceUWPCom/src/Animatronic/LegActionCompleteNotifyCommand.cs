/*
 * Turns a leg-action-complete notification from the robot into an event for app code. At
 * construction the command registers itself with its Toy under this class's device and command
 * ids. When a matching response arrives, the handler reads the first payload byte as the finished
 * leg action. It then passes that action, with a status built from the source id, to the Toy if
 * the Toy implements IOnLegActionCompleteNotify. Failures reported for this id are ignored.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Interface for the leg_action_complete_notify event that your class will subscribe to in order to receive updates.
    /// </summary>
    public interface ILegActionCompleteNotify
    {
		#nullable enable
        event System.EventHandler<LegActionCompleteNotifyEventArgs> LegActionCompleteNotifyHandler;
		#nullable disable
    }

    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed partial class LegActionCompleteNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal LegActionCompleteNotifyCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// A null or empty payload raises no event, since there is no action byte to read.
			if (data is null || data.Length == 0) return;

            List<byte> payload = new List<byte>(data);
            int x = 0;
            // Only byte 0 is read and any later bytes are ignored; a value outside the enum still
            // casts without error.
            var actionId = (R2DoLegActions) payload[x];
            x++;

			var responseStatus = new ResponseStatus(source);
			var args = new LegActionCompleteNotifyEventArgs(responseStatus, actionId);
			var handler = _toy as IOnLegActionCompleteNotify;

			handler?.OnLegActionCompleteNotify(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}
    }

    #nullable enable
    public sealed class LegActionCompleteNotifyEventArgs : System.EventArgs
    {
        public R2DoLegActions ActionId { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public LegActionCompleteNotifyEventArgs(IResponseStatus responseStatus, R2DoLegActions actionId)
        {
            this.ActionId = actionId;
            this.ResponseStatus = responseStatus;
        }
    }
    #nullable disable
}
