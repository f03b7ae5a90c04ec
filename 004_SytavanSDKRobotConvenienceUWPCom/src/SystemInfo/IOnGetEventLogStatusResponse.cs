/*
 * Internal callback that receives the arguments of an event log status response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetEventLogStatusResponse
	{
		void OnGetEventLogStatusResponse(GetEventLogStatusResponseEventArgs args);
	}
}
