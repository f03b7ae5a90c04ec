/*
 * Event that carries the arguments of a get out-of-box state response.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IGetOutOfBoxStateResponse
	{
		event EventHandler<GetOutOfBoxStateResponseEventArgs> GetOutOfBoxStateResponseHandler;
	}
}
