/*
 * Internal callback receiving a secondary main app version response's arguments.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetSecondaryMainAppVersionResponse
	{
		void OnGetSecondaryMainAppVersionResponse(GetSecondaryMainAppVersionResponseEventArgs args);
	}
}
