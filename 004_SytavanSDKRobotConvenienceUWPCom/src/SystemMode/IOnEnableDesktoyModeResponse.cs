/*
 * Internal callback that receives the arguments of an enable desktoy mode response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	internal interface IOnEnableDesktoyModeResponse
	{
		void OnEnableDesktoyModeResponse(EnableDesktoyModeResponseEventArgs args);
	}
}
