using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	/// <summary>
	/// This command provides a mechanism for testing Sytavan's receipt of commands and sequence numbers
	/// </summary>
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.IPingCommand" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.IPingTargetCommand" />
	sealed class PingCommand : IPingCommand, IPingTargetCommand,
											API.IApiResponseHandler
	{
		/// <summary>
		/// The toy that sends pings and receives their replies.
		/// </summary>
		private readonly Toy _toy;

		internal PingCommand(Toy toy)
		{
			_toy = toy;
			// Registers for device ID 0x00, command ID 0x01, matching the pair PingInternal sends.
			_toy.RegisterApiResponseHandler(0x00, 0x01, this);
		}


		#region API Response Handler

		/// <summary>
		/// A ping reply carries no payload; only the source byte becomes the status.
		/// </summary>
		void API.IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			PingResponseEventArgs eventArgs = new PingResponseEventArgs(new ResponseStatus(source));
			// The event is raised only when the toy implements IOnPingResponse.
			if (_toy is IOnPingResponse receiver)
			{
				receiver.OnPingResponse(eventArgs);
			}
		}

		/// <summary>
		/// Failure replies are ignored; a failed ping raises no event.
		/// </summary>
		void API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		#endregion


		#region Command Support

		/// <summary>
		/// This command provides a mechanism for testing Sytavan's receipt of commands and sequence numbers
		/// </summary>
		public void Ping()
		{
			// 0xFF is the default target for the overloads without a targetId.
			byte targetId = 0xFF;
			PingInternal(targetId);
		}

		/// <summary>
		/// This command provides a mechanism for testing Sytavan's receipt of commands and sequence numbers
		/// </summary>
		/// <param name="targetId">targetId</param>
		public void Ping(byte targetId)
		{
			PingInternal(targetId);
		}

		private void PingInternal(byte targetId)
		{
			// Sent with no payload.
			_toy.SendApiCommand(0x00, 0x01, null, targetId);
		}

		/// <summary>
		/// This command provides a mechanism for testing Sytavan's receipt of commands and sequence numbers
		/// </summary>
		public async System.Threading.Tasks.Task PingAsync()
		{
			byte targetId = 0xFF;
			await PingInternalAsync(targetId);
		}

		/// <summary>
		/// This command provides a mechanism for testing Sytavan's receipt of commands and sequence numbers
		/// </summary>
		/// <param name="targetId">targetId</param>
		public async System.Threading.Tasks.Task PingAsync(byte targetId)
		{
			await PingInternalAsync(targetId);
		}

		private async System.Threading.Tasks.Task PingInternalAsync(byte targetId)
		{
			await _toy.SendApiCommandAsync(0x00, 0x01, null, targetId);
		}

		#endregion
	}

	public sealed class PingResponseEventArgs : EventArgs
	{
		public IResponseStatus ResponseStatus { get; private set; }

		public PingResponseEventArgs(IResponseStatus responseStatus)
		{
			this.ResponseStatus = responseStatus;
		}
	}
}
