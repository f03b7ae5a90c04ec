/*
 * Internal callback that receives the arguments of an SOS message response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetSosMessageResponse
	{
		void OnGetSosMessageResponse(GetSosMessageResponseEventArgs args);
	}
}
