/*
 * Internal callback that receives the arguments of a set play mode response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	internal interface IOnSetPlayModeResponse
	{
		void OnSetPlayModeResponse(SetPlayModeResponseEventArgs args);
	}
}
