/*
 * Internal callback that receives the arguments of a main app version response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetMainAppVersionResponse
	{
		void OnGetMainAppVersionResponse(GetMainAppVersionResponseEventArgs args);
	}
}
