/*
 * Internal callback that receives the arguments of a get out-of-box state response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	internal interface IOnGetOutOfBoxStateResponse
	{
		void OnGetOutOfBoxStateResponse(GetOutOfBoxStateResponseEventArgs args);
	}
}
