/*
 * Internal callback receiving the arguments of a secondary MCU bootloader version response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetSecondaryMcuBootloaderVersionResponse
	{
		void OnGetSecondaryMcuBootloaderVersionResponse(GetSecondaryMcuBootloaderVersionResponseEventArgs args);
	}
}
