/*
 * Internal callback that receives the arguments of an SOS message notification.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnSosMessageNotify
	{
		void OnSosMessageNotify(SosMessageNotifyEventArgs args);
	}
}
