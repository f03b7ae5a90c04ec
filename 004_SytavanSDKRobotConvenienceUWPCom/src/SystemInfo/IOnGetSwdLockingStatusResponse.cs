/*
 * Internal callback that receives the arguments of an SWD locking status response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetSwdLockingStatusResponse
	{
		void OnGetSwdLockingStatusResponse(GetSwdLockingStatusResponseEventArgs args);
	}
}
