/*
 * Event that carries the arguments of a write config block response to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	public interface IWriteConfigBlockResponse
	{
		event EventHandler<WriteConfigBlockResponseEventArgs> WriteConfigBlockResponseHandler;
	}
}
