/*
 * Internal callback that receives the arguments of a UID response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetUidResponse
	{
		void OnGetUidResponse(GetUidResponseEventArgs args);
	}
}
