/*
 * Sends the sleep request to the toy and relays its reply. The constructor registers the instance
 * as response handler for command pair 0x00/0x22, the same pair that every send method uses.
 * HandleApiReponse wraps the source byte in a ResponseStatus and passes it on only if the toy
 * implements IOnSleepResponse. The sync and async paths build the same five-byte payload and
 * differ only in how they call the toy.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	/// <summary>
	/// This command puts Sytavan to sleep.
	/// </summary>
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.ISleepCommand" />
	/// <seealso cref="Sytavan.SDK.Robot.Convenience.UWP.Commands.Core.ISleepTargetCommand" />
	sealed class SleepCommand : ISleepCommand, ISleepTargetCommand,
											API.IApiResponseHandler
	{
		private readonly Toy _toy;

		internal SleepCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(0x00, 0x22, this);
		}


		#region API Response Handler

		void API.IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			SleepResponseEventArgs eventArgs = new SleepResponseEventArgs(new ResponseStatus(source));
			// No event is raised if the toy does not implement IOnSleepResponse, and the data
			// bytes are never read.
			if (_toy is IOnSleepResponse receiver)
			{
				receiver.OnSleepResponse(eventArgs);
			}
		}

		void API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		#endregion


		#region Command Support

		/// <summary>
		/// This command puts Sytavan to sleep.
		/// </summary>
		/// <param name="interval">Number of seconds</param>
		public void Sleep(IntervalOptions interval)
		{
			// The parameterless overloads fill in 0xFF as the target id, while the explicit
			// overloads pass the caller's value through unchanged.
			byte targetId = 0xFF;
			SleepInternal(interval, targetId);
		}

		/// <summary>
		/// This command puts Sytavan to sleep.
		/// </summary>
		/// <param name="interval">Number of seconds</param>
		/// <param name="targetId">targetId</param>
		public void Sleep(IntervalOptions interval, byte targetId)
		{
			SleepInternal(interval, targetId);
		}

		private void SleepInternal(IntervalOptions interval, byte targetId)
		{
			List<byte> seqBytes = new List<byte>();
			// The payload starts with the interval as a big-endian 16-bit value. On a
			// little-endian host an interval of 300 (0x012C) comes out as [0x2C, 0x01], and the
			// reversal below turns it into [0x01, 0x2C].
			byte[] intervalBytes = BitConverter.GetBytes((ushort)interval);
			Array.Reverse(intervalBytes);
			seqBytes.AddRange(intervalBytes);
			// A zero option byte and a 16-bit zero follow, giving five bytes in total, for example
			// [0x01, 0x2C, 0x00, 0x00, 0x00].
			byte macroOption = 0x00;

			seqBytes.Add(macroOption);
			byte[] macroBytes = BitConverter.GetBytes((ushort)0);
			Array.Reverse(macroBytes);
			seqBytes.AddRange(macroBytes);
			_toy.SendApiCommand(0x00, 0x22, seqBytes.ToArray(), targetId);
		}

		/// <summary>
		/// This command puts Sytavan to sleep.
		/// </summary>
		/// <param name="interval">Number of seconds</param>
		public async System.Threading.Tasks.Task SleepAsync(IntervalOptions interval)
		{
			byte targetId = 0xFF;
			await SleepInternalAsync(interval, targetId);
		}

		/// <summary>
		/// This command puts Sytavan to sleep.
		/// </summary>
		/// <param name="interval">Number of seconds</param>
		/// <param name="targetId">targetId</param>
		public async System.Threading.Tasks.Task SleepAsync(IntervalOptions interval, byte targetId)
		{
			await SleepInternalAsync(interval, targetId);
		}

		private async System.Threading.Tasks.Task SleepInternalAsync(IntervalOptions interval, byte targetId)
		{
			// This must build exactly the same bytes as SleepInternal, so any change to one
			// payload layout needs the same change here.
			List<byte> seqBytes = new List<byte>();
			byte[] intervalBytes = BitConverter.GetBytes((ushort)interval);
			Array.Reverse(intervalBytes);
			seqBytes.AddRange(intervalBytes);
			byte macroOption = 0x00;

			seqBytes.Add(macroOption);
			byte[] macroBytes = BitConverter.GetBytes((ushort)0);
			Array.Reverse(macroBytes);
			seqBytes.AddRange(macroBytes);
			await _toy.SendApiCommandAsync(0x00, 0x22, seqBytes.ToArray(), targetId);
		}

		#endregion
	}

	public sealed class SleepResponseEventArgs : EventArgs
	{
		public IResponseStatus ResponseStatus { get; private set; }

		public SleepResponseEventArgs(IResponseStatus responseStatus)
		{
			this.ResponseStatus = responseStatus;
		}
	}
}
