/*
 * Internal callback receiving a secondary main app version notification's arguments.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetSecondaryMainAppVersionNotify
	{
		void OnGetSecondaryMainAppVersionNotify(GetSecondaryMainAppVersionNotifyEventArgs args);
	}
}
