/*
 * Event that carries the arguments of a get play mode response.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IGetPlayModeResponse
	{
		event EventHandler<GetPlayModeResponseEventArgs> GetPlayModeResponseHandler;
	}
}
