using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection
{
	/// <summary>
	/// The BLE connection will be terminated when this command is received. This
	/// command will not work if your app is connected to Sytavan's USB cable.
	/// </summary>
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection.IForceBleDisconnectCommand" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection.IForceBleDisconnectTargetCommand" />
	sealed class ForceBleDisconnectCommand : IForceBleDisconnectCommand, IForceBleDisconnectTargetCommand,
											API.IApiResponseHandler
	{
		/// <summary>
		/// The toy that sends this command and receives its reply.
		/// </summary>
		private readonly Toy _toy;

		internal ForceBleDisconnectCommand(Toy toy)
		{
			_toy = toy;
			// Registers for device ID 0x19, command ID 0x1D, matching the pair the send methods
			// use.
			_toy.RegisterApiResponseHandler(0x19, 0x1D, this);
		}


		#region API Response Handler

		/// <summary>
		/// The reply carries no payload here; only the source byte becomes the status.
		/// </summary>
		void API.IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			ForceBleDisconnectResponseEventArgs eventArgs = new ForceBleDisconnectResponseEventArgs(new ResponseStatus(source));
			// The event is raised only when the toy implements IOnForceBleDisconnectResponse.
			if (_toy is IOnForceBleDisconnectResponse receiver)
			{
				receiver.OnForceBleDisconnectResponse(eventArgs);
			}
		}

		/// <summary>
		/// Failure replies are ignored, so a rejected disconnect raises no event.
		/// </summary>
		void API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		#endregion


		#region Command Support

		/// <summary>
		/// The BLE connection will be terminated when this command is received. This
		/// command will not work if your app is connected to Sytavan's USB cable.
		/// </summary>
		public void ForceBleDisconnect()
		{
			// 0xFF is the default target for the overloads without a targetId.
			byte targetId = 0xFF;
			ForceBleDisconnectInternal(targetId);
		}

		/// <summary>
		/// The BLE connection will be terminated when this command is received. This
		/// command will not work if your app is connected to Sytavan's USB cable.
		/// </summary>
		/// <param name="targetId">targetId</param>
		public void ForceBleDisconnect(byte targetId)
		{
			ForceBleDisconnectInternal(targetId);
		}

		private void ForceBleDisconnectInternal(byte targetId)
		{
			// Sent with no payload.
			_toy.SendApiCommand(0x19, 0x1D, null, targetId);
		}

		/// <summary>
		/// The BLE connection will be terminated when this command is received. This
		/// command will not work if your app is connected to Sytavan's USB cable.
		/// </summary>
		public async System.Threading.Tasks.Task ForceBleDisconnectAsync()
		{
			byte targetId = 0xFF;
			await ForceBleDisconnectInternalAsync(targetId);
		}

		/// <summary>
		/// The BLE connection will be terminated when this command is received. This
		/// command will not work if your app is connected to Sytavan's USB cable.
		/// </summary>
		/// <param name="targetId">targetId</param>
		public async System.Threading.Tasks.Task ForceBleDisconnectAsync(byte targetId)
		{
			await ForceBleDisconnectInternalAsync(targetId);
		}

		private async System.Threading.Tasks.Task ForceBleDisconnectInternalAsync(byte targetId)
		{
			await _toy.SendApiCommandAsync(0x19, 0x1D, null, targetId);
		}

		#endregion
	}

	public sealed class ForceBleDisconnectResponseEventArgs : EventArgs
	{
		public IResponseStatus ResponseStatus { get; private set; }

		public ForceBleDisconnectResponseEventArgs(IResponseStatus responseStatus)
		{
			this.ResponseStatus = responseStatus;
		}
	}
}
