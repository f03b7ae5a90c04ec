/*
 * Internal callback that receives the arguments of a bootloader version response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetBootloaderVersionResponse
	{
		void OnGetBootloaderVersionResponse(GetBootloaderVersionResponseEventArgs args);
	}
}
