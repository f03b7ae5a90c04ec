/*
 * Event that carries the arguments of an SOS message notification to subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	public interface ISosMessageNotify
	{
		event EventHandler<SosMessageNotifyEventArgs> SosMessageNotifyHandler;
	}
}
