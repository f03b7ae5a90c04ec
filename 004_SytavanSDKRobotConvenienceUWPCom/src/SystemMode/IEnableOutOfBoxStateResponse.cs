/*
 * Event that carries the arguments of an enable out-of-box state response.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IEnableOutOfBoxStateResponse
	{
		event EventHandler<EnableOutOfBoxStateResponseEventArgs> EnableOutOfBoxStateResponseHandler;
	}
}
