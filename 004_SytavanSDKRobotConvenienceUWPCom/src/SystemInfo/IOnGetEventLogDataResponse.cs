/*
 * Internal callback that receives the arguments of an event log data response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetEventLogDataResponse
	{
		void OnGetEventLogDataResponse(GetEventLogDataResponseEventArgs args);
	}
}
