/*
 * Internal callback receiving the arguments of a secondary MCU bootloader version notification.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetSecondaryMcuBootloaderVersionNotify
	{
		void OnGetSecondaryMcuBootloaderVersionNotify(GetSecondaryMcuBootloaderVersionNotifyEventArgs args);
	}
}
