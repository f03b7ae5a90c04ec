/*
 * Internal callback through which a last error info response's arguments arrive.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetLastErrorInfoResponse
	{
		void OnGetLastErrorInfoResponse(GetLastErrorInfoResponseEventArgs args);
	}
}
