using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Interface for the head_reset_to_zero_notify event that your class will subscribe to in order to receive updates.
    /// </summary>
    public interface IHeadResetToZeroNotify
    {
		#nullable enable
        /// <summary>
        /// This event is raised for unsolicited reset notifications from the robot, not for command
        /// replies.
        /// </summary>
        event System.EventHandler<HeadResetToZeroNotifyEventArgs> HeadResetToZeroNotifyHandler;
		#nullable disable
    }

    /// <summary>
    /// HeadResetToZeroNotifyCommand calls this hook through a cast on the toy.
    /// </summary>
    internal interface IOnHeadResetToZeroNotify
    {
        void OnHeadResetToZeroNotify(HeadResetToZeroNotifyEventArgs args);
    }

    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed partial class HeadResetToZeroNotifyCommand : IApiResponseHandler
    {
        /// <summary>
        /// DeviceId and CommandId come from the other part of this partial class.
        /// </summary>
        private readonly Toy _toy;

        internal HeadResetToZeroNotifyCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		/// <summary>
		/// The notification carries no decoded fields, so an empty payload still raises the
		/// event.
		/// </summary>
		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			var responseStatus = new ResponseStatus(source);
			var args = new HeadResetToZeroNotifyEventArgs(responseStatus);
			// The event is raised only when the toy implements IOnHeadResetToZeroNotify.
			var handler = _toy as IOnHeadResetToZeroNotify;

			handler?.OnHeadResetToZeroNotify(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}
    }

    #nullable enable
    /// <summary>
    /// Carries the status only, with the sending source in SourceId.
    /// </summary>
    public sealed class HeadResetToZeroNotifyEventArgs : System.EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public HeadResetToZeroNotifyEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
    #nullable disable
}
