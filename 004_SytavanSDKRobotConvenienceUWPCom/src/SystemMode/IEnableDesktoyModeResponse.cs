/*
 * Event that carries the arguments of an enable desktoy mode response.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IEnableDesktoyModeResponse
	{
		event EventHandler<EnableDesktoyModeResponseEventArgs> EnableDesktoyModeResponseHandler;
	}
}
