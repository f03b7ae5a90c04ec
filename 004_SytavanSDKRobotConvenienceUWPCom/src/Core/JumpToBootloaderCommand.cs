using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	/// <summary>
	/// This command allows the user to send Sytavan into Bootloader mode
	/// </summary>
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.IJumpToBootloaderCommand" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.IJumpToBootloaderTargetCommand" />
	sealed class JumpToBootloaderCommand : IJumpToBootloaderCommand, IJumpToBootloaderTargetCommand,
											API.IApiResponseHandler
	{
		/// <summary>
		/// The toy that sends this command and receives its reply; one instance per command object.
		/// </summary>
		private readonly Toy _toy;

		internal JumpToBootloaderCommand(Toy toy)
		{
			_toy = toy;
			// Registers for replies to device ID 0x00, command ID 0x30, the same pair
			// JumpToBootloaderInternal sends, so replies to this command come back here.
			_toy.RegisterApiResponseHandler(0x00, 0x30, this);
		}


		#region API Response Handler

		/// <summary>
		/// The reply carries no payload, so only the source byte is turned into a status; data and
		/// dataLength are ignored.
		/// </summary>
		void API.IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			JumpToBootloaderResponseEventArgs eventArgs = new JumpToBootloaderResponseEventArgs(new ResponseStatus(source));
			// The event is raised only when the toy implements IOnJumpToBootloaderResponse;
			// otherwise the reply is dropped.
			if (_toy is IOnJumpToBootloaderResponse receiver)
			{
				receiver.OnJumpToBootloaderResponse(eventArgs);
			}
		}

		/// <summary>
		/// Failure replies are ignored, so callers get no event when the robot rejects this
		/// command.
		/// </summary>
		void API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		#endregion


		#region Command Support

		/// <summary>
		/// This command allows the user to send Sytavan into Bootloader mode
		/// </summary>
		public void JumpToBootloader()
		{
			// 0xFF is the default target used by every overload without a targetId.
			byte targetId = 0xFF;
			JumpToBootloaderInternal(targetId);
		}

		/// <summary>
		/// This command allows the user to send Sytavan into Bootloader mode
		/// </summary>
		/// <param name="targetId">targetId</param>
		public void JumpToBootloader(byte targetId)
		{
			JumpToBootloaderInternal(targetId);
		}

		private void JumpToBootloaderInternal(byte targetId)
		{
			// No payload: the command is identified by its device and command IDs alone.
			_toy.SendApiCommand(0x00, 0x30, null, targetId);
		}

		/// <summary>
		/// This command allows the user to send Sytavan into Bootloader mode
		/// </summary>
		public async System.Threading.Tasks.Task JumpToBootloaderAsync()
		{
			byte targetId = 0xFF;
			await JumpToBootloaderInternalAsync(targetId);
		}

		/// <summary>
		/// This command allows the user to send Sytavan into Bootloader mode
		/// </summary>
		/// <param name="targetId">targetId</param>
		public async System.Threading.Tasks.Task JumpToBootloaderAsync(byte targetId)
		{
			await JumpToBootloaderInternalAsync(targetId);
		}

		private async System.Threading.Tasks.Task JumpToBootloaderInternalAsync(byte targetId)
		{
			// Same frame as the synchronous path; only the send is awaited.
			await _toy.SendApiCommandAsync(0x00, 0x30, null, targetId);
		}

		#endregion
	}

	public sealed class JumpToBootloaderResponseEventArgs : EventArgs
	{
		public IResponseStatus ResponseStatus { get; private set; }

		public JumpToBootloaderResponseEventArgs(IResponseStatus responseStatus)
		{
			this.ResponseStatus = responseStatus;
		}
	}
}
