/*
 * Event that carries the arguments of a set play mode response.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface ISetPlayModeResponse
	{
		event EventHandler<SetPlayModeResponseEventArgs> SetPlayModeResponseHandler;
	}
}
