/*
 * Internal callback receiving a jump to processor application response's arguments.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnJumpToProcessorApplicationResponse
	{
		void OnJumpToProcessorApplicationResponse(JumpToProcessorApplicationResponseEventArgs args);
	}
}
