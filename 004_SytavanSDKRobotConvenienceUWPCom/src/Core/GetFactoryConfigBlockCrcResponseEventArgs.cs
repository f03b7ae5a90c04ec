/*
 * Carries a 32-bit unsigned CRC for the factory config block and the response status. Both
 * properties have private setters, so only the constructor fills them.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	public sealed class GetFactoryConfigBlockCrcResponseEventArgs : EventArgs
	{
		public uint Crc { get; private set; }
		public IResponseStatus ResponseStatus { get; private set; }

		public GetFactoryConfigBlockCrcResponseEventArgs(IResponseStatus responseStatus, uint crc)
		{
			this.Crc = crc;
			this.ResponseStatus = responseStatus;
		}
	}
}
