/*
 * Internal callback that receives the arguments of a boot reason response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetBootReasonResponse
	{
		void OnGetBootReasonResponse(GetBootReasonResponseEventArgs args);
	}
}
