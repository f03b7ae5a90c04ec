/*
 * Internal callback that receives the arguments of a processor name response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetProcessorNameResponse
	{
		void OnGetProcessorNameResponse(GetProcessorNameResponseEventArgs args);
	}
}
