/*
 * Internal callback that receives the arguments of a get play mode response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	internal interface IOnGetPlayModeResponse
	{
		void OnGetPlayModeResponse(GetPlayModeResponseEventArgs args);
	}
}
