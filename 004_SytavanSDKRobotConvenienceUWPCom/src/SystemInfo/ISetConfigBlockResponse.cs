/*
 * Event that carries the arguments of a set config block response to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	public interface ISetConfigBlockResponse
	{
		event EventHandler<SetConfigBlockResponseEventArgs> SetConfigBlockResponseHandler;
	}
}
