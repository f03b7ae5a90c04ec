/*
 * Internal callback that receives the arguments of a stats id response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetStatsIdResponse
	{
		void OnGetStatsIdResponse(GetStatsIdResponseEventArgs args);
	}
}
