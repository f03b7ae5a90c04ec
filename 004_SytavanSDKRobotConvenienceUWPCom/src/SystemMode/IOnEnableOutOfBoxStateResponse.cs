/*
 * Internal callback that receives the arguments of an enable out-of-box state response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	internal interface IOnEnableOutOfBoxStateResponse
	{
		void OnEnableOutOfBoxStateResponse(EnableOutOfBoxStateResponseEventArgs args);
	}
}
